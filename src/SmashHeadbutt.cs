/*
 * Runs a charging headbutt: InitSmash attaches the effect to the character, stores a forward
 * velocity of 5 and the current angles, and shows a start particle during a 0.8 second windup. In
 * Duration, FixedUpdate overwrites the character's velocity with that stored value and locks its
 * rotation. Characters or obstacles touching the trigger are knocked horizontally along the
 * facing. EndStiff then holds the character for 1.5 seconds before FinishSmash partly levels it
 * and returns it to idle. The smash ends early if IsAlive is false or IsIce or IsStiff is true.
 */
using UnityEngine;

/// <summary>
/// すまっしゅクラス：ヘッドバット
/// </summary>
public class SmashHeadbutt : Smash {
  protected const float StartStiffTime = 0.8f;
  protected const float DurationTime = 0.5f;
  protected const float EndStiffTime = 1.5f;

  /// <summary>
  /// Used as a velocity, not a force, so the charge moves at a constant 5 units per second.
  /// </summary>
  protected const float MoveSpeed = 5;

  private Vector3 _force;
  private Vector3 _angles;

  protected GameObject _particleObj = null;

  private void FixedUpdate() {
    if (_character.IsPlayer()) {
      UpdateCamera();
    }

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
    else if (_state == SmashState.Duration) {
      if (!_characterObj.rigidbody.isKinematic) {
        // Setting velocity every tick gives a constant speed and overwrites any knockback the
        // character receives.
        _character.SetVelocity(_force);
        _characterObj.transform.rotation = Quaternion.Euler(_angles);
      }
    }
  }

  private void OnTriggerStay(Collider other) {

    string name = other.tag;
    if (_state == SmashState.Duration) {
      if ("Character" == name) {
        if (IsEffectiveSmash(other.gameObject)) {
          BlowOffTarget(other.gameObject);
        }
      }
      else if ("Obstacle" == name) {
        BlowOffObstacle(other.gameObject);
      }
    }
  }

  protected void FinishStartStiff() {
    StartTimer(SmashState.Duration,DurationTime);

    // The Skill animation starts only when the charge does, after the windup.
    _character.PlayAnimation(AnimationNo.Skill);

    if (_particleObj) {
      Destroy(_particleObj);
      _particleObj = null;
    }
  }

  /// <summary>
  /// Duration just hands over to EndStiff, where the character no longer moves on its own.
  /// </summary>
  protected void FinishDuration() {
    StartTimer(SmashState.EndStiff,EndStiffTime);
  }

  private void BlowOffObject(GameObject target,float power) {
    if (target && !target.rigidbody.isKinematic) {
      // Uses the character's facing, flattened to the horizontal plane, as the knockback direction.
      Vector3 player = _characterObj.transform.TransformDirection(Vector3.forward);
      // The flattened vector is not renormalised, so a facing tilted to (0, 0.6, 0.8) yields 0.8
      // of the power.
      Vector3 force = new Vector3(player.x,0,player.z);
      force *= power;

      target.rigidbody.velocity = Vector3.zero;
      target.rigidbody.AddForce(force,ForceMode.Impulse);
    }
  }

  protected override void CreateSmashParticle(Vector3 position) {
    Gm.generator.InstantiateParticle(ParticleType.Drill,position);
  }

  private void BlowOffTarget(GameObject target) {
    Character chr = target.GetComponentInChildren<Character>();
    // OnTriggerStay fires every tick, so this stiff-type check is what prevents repeated hits
    // while contact lasts.
    if (chr && chr.GetStiffSmashType() != GetSmashType()) {
      BlowOffObject(target,GetSmashForceTarget(chr));
      chr.SetLastContactCharacter(_character, GetSmashType());
      CreateSmashParticle(target.transform.position);
      Gm.sound.PlaySE(SE.Blow, transform.position);
      chr.PlayAnimation(AnimationNo.Panic);
      chr.SetStiff(GetSmashType(), GetSmashTime(GetSmashStiffTime()));
      AddSmashDamage(target);
    }
  }

  private void BlowOffObstacle(GameObject target) {
    if (target) {
      Obstacle obstacle = target.GetComponent<Obstacle>();
      if (obstacle && obstacle.GetStiffSmashType() != GetSmashType()) {
        BlowOffObject(target,GetSmashForceObstacle());
        if (obstacle) {
          obstacle.SetStiff(GetSmashType(),GetSmashTime(GetSmashStiffTime()));
        }
      }
    }
  }

  public override void FinishSmash() {
    Vector3 angles = _characterObj.transform.rotation.eulerAngles;
    angles.x = 0;
    _characterObj.transform.rotation =
      Quaternion.Lerp(_characterObj.transform.rotation,
                      Quaternion.Euler(angles),0.5f);

    _character.PlayIdleAnimation();
    // _particleObj is normally already gone after StartStiff; this covers a smash ended during the
    // windup.
    if (_particleObj) {
      Destroy(_particleObj);
    }

    base.FinishSmash();
  }

  public override void InitSmash(GameObject characterObj,
                                 SmashType   smashType,
                                 SmashGrade smashGrade) {
    if (!characterObj) return;
    base.InitSmash(characterObj, smashType, smashGrade);

    transform.parent = _characterObj.transform;
    transform.localScale += characterObj.transform.localScale;
    transform.rotation = _characterObj.transform.rotation;

    // Captured once, so the charge keeps the heading the character had at the start.
    _force = _characterObj.transform.forward*MoveSpeed;
    _angles = _characterObj.transform.rotation.eulerAngles;

    _character.PlayAnimation(AnimationNo.Ennui);
    GameObject obj = Gm.generator.InstantiateParticle(ParticleType.HeadbuttStart,transform.position);
    if (obj) {
      obj.transform.parent = transform;
      obj.transform.rotation = transform.rotation;
      _particleObj = obj;
    }

    StartTimer(SmashState.StartStiff,StartStiffTime);
  }
}
