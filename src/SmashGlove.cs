/*
 * Runs a glove punch as a timed three-phase sequence: InitSmash places the glove just ahead of the
 * character, pins it with a FixedJoint and starts StartStiff, and FixedUpdate advances the timer
 * and calls the finish method for the current state. During Duration, the first effective
 * character contact knocks the target forward and upward and sets _hit. A hit ends the smash
 * straight after Duration and switches the player camera to a close shot. A miss leaves the
 * character in Panic for EndStiff. Obstacles can be hit any number of times while Duration lasts.
 */
using UnityEngine;

/// <summary>
/// すまっしゅクラス：グローブ
/// </summary>
public class SmashGlove : Smash {

  protected const float StartStiffTime = 0.1f;
  protected const float DurationTime   = 0.5f;
  protected const float EndStiffTime   = 1.0f;

  /// <summary>
  /// Set by the first character hit so later contacts in the same swing are ignored; FinishDuration
  /// and UpdateCamera also read it.
  /// </summary>
  private bool _hit = false;
  private Vector3 _cameraDistance = new Vector3(0,2,-3);

  private void FixedUpdate() {
    if (_character.IsPlayer()) {
      UpdateCamera();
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

  private void OnTriggerStay(Collider other) {
    if (_state == SmashState.Duration) {
      string name = other.tag;
      if ("Character" == name) {
        if (!_hit && IsEffectiveSmash(other.gameObject)) {
          BlowOffTarget(other.gameObject);
          // Freezes the attacking character's body after the hit; FinishDuration makes it dynamic
          // again.
          _characterObj.rigidbody.isKinematic = true;
          _hit = true;

          if (_character.IsPlayer()) {
            Gm.mainCamera.EnableLensFlares();
          }
        }
      }
      else if ("Obstacle" == name) {
        BlowOffObstacle(other.gameObject);
        return;
      }
    }
  }

  protected void FinishStartStiff() {
    if (_model) {
      _model.gameObject.SetActiveRecursively(true);
    }
    if (_smashGrade == SmashGrade.Super && _character.IsPlayer()) {
      // Restores normal speed after the Super slow motion that InitSmash set for the player, so
      // only the windup plays at 0.3 speed.
      Time.timeScale = 1.0f;
    }

    StartTimer(SmashState.Duration, DurationTime);
  }

  protected void FinishDuration() {
    _characterObj.rigidbody.isKinematic = false;

    if (_model) {
      _model.gameObject.SetActiveRecursively(false);
    }

    // A hit skips EndStiff entirely; a miss costs a further second of Panic.
    if (_hit) {
      FinishSmash();
    }
    else {
      _character.PlayAnimation(AnimationNo.Panic);
      StartTimer(SmashState.EndStiff,EndStiffTime);
    }
  }

  protected override void CreateSmashParticle(Vector3 position) {
    Gm.generator.InstantiateParticle(ParticleType.Glove, position);

    if (_smashGrade == SmashGrade.Super) {
      Gm.generator.InstantiateParticle(ParticleType.SuperGlove, position);
    }
  }

  private void BlowOffObject(GameObject target,float power) {
    if (target && !target.rigidbody.isKinematic) {
      Vector3 player = _characterObj.transform.forward;
      // Forward and up in a fixed ratio: with power 10 and the character facing +z, the impulse is
      // (0, 4, 10).
      Vector3 force = new
        Vector3(player.x*power, 0.4f*power, player.z*power);

      // Clearing velocity first makes the knockback independent of how the target was already
      // moving.
      target.rigidbody.velocity = Vector3.zero;
      target.rigidbody.AddForce(force, ForceMode.Impulse);
      target.rigidbody.AddTorque
        (new Vector3(power, 0.0f, 0.0f),ForceMode.Impulse);

      CreateSmashParticle(target.transform.position);
      Gm.sound.PlaySE(SE.Blow, transform.position);
    }
  }

  private void BlowOffTarget(GameObject target) {
    Character chr = target.transform.GetComponent<Character>();
    if (chr) {
      BlowOffObject(target,GetSmashForceTarget(chr));
      chr.SetLastContactCharacter(_character, GetSmashType());
      chr.SetStiff(GetSmashType(),GetSmashStiffTime());
      AddSmashDamage(target);
    }
  }

  private void BlowOffObstacle(GameObject target) {
    if (target) {
      BlowOffObject(target,GetSmashForceObstacle());
    }
  }

  protected override void UpdateCamera() {
    if (_hit) {
      Vector3 altitude = _characterObj.transform.TransformDirection(Vector3.forward);
      Gm.mainCamera.SetPosition(transform.position
                                + new Vector3(0, 1.5f, -4.0f)+altitude*1.5f);
      // Pitch tilts with the facing: facing +z gives 20 - 10 = 10 degrees, facing -z gives 30.
      float z = 20 - (altitude.z * 10);
      Gm.mainCamera.SetRotation(new Vector3(z, 0, 0));
    }
    else {
      Gm.mainCamera.Lerp(transform.position + _cameraDistance, Time.deltaTime * 5);
    }
  }

  public override void InitSmash(GameObject characterObj,
                                 SmashType   smashType,
                                 SmashGrade  smashGrade) {
    if (!characterObj) return;
    base.InitSmash(characterObj, smashType, smashGrade);

    if (_smashGrade == SmashGrade.Super) {
      transform.localScale *= 1.5f;
    }

    Vector3 axis = characterObj.transform.TransformDirection(Vector3.forward);
    Vector3 scale = characterObj.transform.localScale;
    Vector3 pos = characterObj.transform.position;
    // Offsets by 1.1 times the scaled forward axis horizontally, so a unit-scale character facing
    // +z puts the glove 1.1 ahead.
    pos += new Vector3(axis.x*scale.x*1.1f,
                       axis.y*scale.y,axis.z*scale.z*1.1f);
    transform.position = pos;
    transform.eulerAngles = _characterObj.transform.eulerAngles;

    FixedJoint joint = gameObject.AddComponent<FixedJoint>();
    joint.connectedBody = _characterObj.rigidbody;

    _character.PlayAnimation(AnimationNo.Punch);

    if (_smashGrade == SmashGrade.Super && _character.IsPlayer()) {
      Time.timeScale = 0.3f;
    }
    StartTimer(SmashState.StartStiff,StartStiffTime);
  }

  public override void FinishSmash() {
    _character.PlayIdleAnimation();
    if (_character.IsPlayer()) {
      Gm.mainCamera.DisableLensFlares();
    }
    base.FinishSmash();
  }
}
