/*
 * Runs a hold: the attached body stays hidden and collision-free, joined to the character by a
 * FixedJoint, through a one-second windup. If the character is then on ground or on the danger
 * zone, the body becomes visible, solid and kinematic for Duration; otherwise the smash ends.
 * Afterwards it is hidden again before a one-second EndStiff.
 */
using UnityEngine;

/// <summary>
/// すまっしゅクラス：ホールド
/// </summary>
public class SmashHold : Smash {
  protected const float StartStiffTime = 1.0f;
  protected const float DurationTime = 4.0f;
  protected const float EndStiffTime = 1.0f;

  private void FixedUpdate() {
    if (_character.IsPlayer()) {
      UpdateCamera();
    }

    // Dying, IsIce or IsStiff ends the hold at once.
    if (!_character.IsAlive() || _character.IsIce() || _character.IsStiff()) {
      FinishSmash();
      return;
    }

    _timer += Time.deltaTime;
    if (_timer >= _timerMax) {
      switch (_state) {
      case SmashState.StartStiff: FinishStartStiff(); break;
      case SmashState.Duration:   FinishDuration();   break;
      case SmashState.EndStiff:   FinishSmash();      break;
      }
    }
  }

  protected void FinishStartStiff() {
    if (_character.IsOnGround() || _character.IsOnDengerZone()) {
      rigidbody.isKinematic = true;
      renderer.enabled = true;
      collider.enabled = true;

      float hitPerSec = 4;
      // Duration's length comes from GetSmashTime with 4 as its argument, not from DurationTime.
      StartTimer(SmashState.Duration,GetSmashTime(hitPerSec));
    }
    else {
      FinishSmash();
    }
  }

  protected void FinishDuration() {
    // Reverting to a dynamic, hidden, non-colliding body restores the state InitSmash set up.
    rigidbody.isKinematic = false;
    renderer.enabled = false;
    collider.enabled = false;

    _character.PlayAnimation(AnimationNo.Skill);
    StartTimer(SmashState.EndStiff,EndStiffTime);
  }

  public override void InitSmash(GameObject characterObj,
                                 SmashType   smashType,
                                 SmashGrade smashGrade) {
    if (!characterObj) return;
    base.InitSmash(characterObj, smashType, smashGrade);

    transform.parent = characterObj.transform;
    // Stops the character before the windup.
    _character.InitVelocity();

    rigidbody.isKinematic = false;

    renderer.enabled = false;
    collider.enabled = false;

    FixedJoint joint = gameObject.AddComponent<FixedJoint>();
    joint.connectedBody = _characterObj.rigidbody;

    _character.PlayAnimation(AnimationNo.Ennui);
    Gm.sound.PlaySE(SE.TurtleSkill,transform.position);
    StartTimer(SmashState.StartStiff,EndStiffTime);
  }

  public override void FinishSmash() {
    _character.PlayIdleAnimation();

    base.FinishSmash();
  }
}
