/*
 * Runs a diving slide: InitSmash parents the effect to the character, cuts its speed to 30
 * percent, records its facing and shows a start particle. FixedUpdate then keeps pushing the
 * character along that facing through StartStiff and Duration while locking its rotation.
 * Characters and obstacles entered during Duration are knocked straight ahead horizontally, and
 * entering the danger zone cuts Duration short. The smash ends at once if IsAlive is false or
 * IsIce or IsStiff is true, and FinishSmash tilts the character halfway back upright.
 */
using UnityEngine;

/// <summary>
/// すまっしゅクラス：ヘッドスライディング
/// </summary>
public class SmashHeadSliding : Smash {
  protected const float StartStiffTime = 0.5f;
  protected const float DurationTime = 1.0f;
  protected const float EndStiffTime = 0.5f;

  protected const float MoveSpeed = 500;

  /// <summary>
  /// Heading captured at InitSmash; the push uses it throughout, not the current facing.
  /// </summary>
  private Vector3 _direction;
  private Vector3 _angles;

  protected GameObject _particleObj = null;

  private void FixedUpdate() {

    if (_character.IsPlayer()) {
      UpdateCamera();
    }

    // Checked before the timer so a disabled character stops sliding in the same tick.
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
    else if (_state == SmashState.StartStiff || _state == SmashState.Duration) {
      if (!_characterObj.rigidbody.isKinematic) {
        // A continuous force rather than a set velocity, so the slide builds speed while pushed.
        // Rotation is reset every tick so physics cannot turn the body.
        _characterObj.rigidbody.AddForce(_direction*MoveSpeed,ForceMode.Force);
        _characterObj.transform.rotation = Quaternion.Euler(_angles);
      }
    }
  }

  private void OnTriggerEnter(Collider other) {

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
      else if ("DengerZone" == name) {
        // Adds a full phase length so the timer check in the next FixedUpdate ends Duration early.
        _timer += _timerMax;
      }
    }
  }

  protected void FinishStartStiff() {
    StartTimer(SmashState.Duration,DurationTime);
    if (_particleObj) {
      Destroy(_particleObj);
      _particleObj = null;
    }
  }

  protected void FinishDuration() {
    _character.PlayAnimation(AnimationNo.WalkHigh);
    // Keeps 30 percent of the slide's speed as the character recovers.
    _character.SetVelocity(_characterObj.rigidbody.velocity*0.3f);
    StartTimer(SmashState.EndStiff,EndStiffTime);
  }

  private void BlowOffObject(GameObject target, float power){
    if (target && !target.rigidbody.isKinematic) {
      Vector3 player = _characterObj.transform.forward;
      // Horizontal only: power 10 facing +x gives an impulse of (10, 0, 0).
      Vector3 force = new Vector3(player.x*power,0,player.z*power);

      target.rigidbody.velocity = Vector3.zero;
      target.rigidbody.AddForce(force,ForceMode.Impulse);
    }
  }

  protected override void CreateSmashParticle(Vector3 position) {
    Gm.generator.InstantiateParticle(ParticleType.Bat,position);
  }

  private void BlowOffTarget(GameObject target) {
    Character chr = target.GetComponentInChildren<Character>();
    // Being stiff from this same smash type blocks a repeat hit on the target.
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
          obstacle.SetStiff(GetSmashType(), GetSmashTime(GetSmashStiffTime()));
        }
      }
    }
  }

  public override void FinishSmash() {
    Vector3 angles = _characterObj.transform.rotation.eulerAngles;
    angles.x = 0;
    // Lerp at 0.5 moves the pitch only halfway back to level in this one call.
    _characterObj.transform.rotation =
      Quaternion.Lerp(_characterObj.transform.rotation,
                      Quaternion.Euler(angles),0.5f);

    _character.PlayIdleAnimation();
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
    // Adds rather than multiplies, so a unit effect on a unit character becomes scale 2.
    transform.localScale += characterObj.transform.localScale;
    transform.rotation = _characterObj.transform.rotation;

    _character.SetVelocity(_characterObj.rigidbody.velocity*0.3f);
    _direction = _characterObj.transform.forward;
    _angles = _characterObj.transform.rotation.eulerAngles;

    _character.PlayAnimation(AnimationNo.DashHigh);
    GameObject obj = Gm.generator.InstantiateParticle(ParticleType.HeadbuttStart,transform.position);
    if (obj) {
      obj.transform.parent = transform;
      obj.transform.rotation = transform.rotation;
      _particleObj = obj;
    }

    StartTimer(SmashState.StartStiff,0.5f);
  }
}
