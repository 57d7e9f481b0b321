/*
 * Runs a hammer slam: InitSmash parents a kinematic hammer to the character, enlarges it for
 * Super, slows the character and starts StartStiff, during which FixedUpdate pitches the character
 * forward toward 90 degrees. When StartStiff ends, the impact effects and sound play and Duration
 * begins. While Duration lasts, grounded characters and obstacles touching the trigger are
 * launched upward and the player camera shakes. Any physical collision also pushes characters and
 * obstacles away from the hammer. FinishSmash levels the character, clears its velocity and turns
 * off motion blur.
 */
using UnityEngine;

/// <summary>
/// すまっしゅクラス：ハンマー
/// </summary>
public class SmashHammer : Smash {

  protected const float StartStiffTime = 0.4f;
  protected const float DurationTime   = 0.2f;

  private static Vector3 _cameraDistance = new Vector3(0.0f, 8.0f, -3.5f);
  /// <summary>
  /// Counts camera updates during Duration; its parity picks the shake offset.
  /// </summary>
  private int _shakeCount = 0;

  private void FixedUpdate() {
    if (_character.IsPlayer()) {
      UpdateCamera();
    }

    _timer += Time.deltaTime;
    if (_timer >= _timerMax) {
      switch (_state) {
      case SmashState.StartStiff: FinishStartStiff(); break;
      case SmashState.Duration:   FinishSmash();      break;
      }
    }
    else if (_state == SmashState.StartStiff) {
      Vector3 angle = _characterObj.transform.localEulerAngles;
      // Unity reports local Euler x in the range 0 to 360, so only pitches under 90 are pulled
      // toward 90.
      if (angle.x < 90) {
        angle.x = 90.0f;
        _characterObj.transform.rotation =
          Quaternion.Slerp(_characterObj.transform.rotation,
                           Quaternion.Euler(angle), DurationTime);
      }
    }
  }

  private void OnCollisionEnter(Collision collision) {
    ContactPoint contact = collision.contacts[0];
    string name = collision.gameObject.tag;
    if ("Character" == name || "Obstacle" == name) {
      // Pushes away from the hammer, through the contact point.
      Vector3 dir = (contact.point - transform.position).normalized*100.0f;
      // The impulse has a fixed size of 100 whatever the hammer's speed or grade.
      collision.rigidbody.AddForce(dir,ForceMode.Impulse);
    }
  }

  private void OnTriggerStay(Collider other) {
    if (_state == SmashState.Duration) {
      string name = other.gameObject.tag;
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
    CreateSmashParticle(transform.position);
    Gm.generator.InstantiateParticle(ParticleType.StarCrash,transform.position);
    Gm.sound.PlaySE(SE.Heavy,transform.position);

    StartTimer(SmashState.Duration,DurationTime);
  }

  private void BlowOffObject(GameObject target,float power) {
    if (target && !target.rigidbody.isKinematic) {
      Vector3 force = new Vector3(0,power,0);
      // Keeps the target's existing motion and boosts it by 20 percent, where the other smashes
      // zero it. It then adds the same upward vector both as an impulse and as a torque about the
      // y axis.
      target.rigidbody.velocity *= 1.2f;
      target.rigidbody.AddForce(force, ForceMode.Impulse);
      target.rigidbody.AddTorque(force, ForceMode.Impulse);
    }
  }

  private void BlowOffTarget(GameObject target) {
    Character chr = target.GetComponent<Character>();
    if (chr) {
      // Only targets standing on ground or on the danger zone are affected. A target already stiff
      // from this smash type is skipped, which stops OnTriggerStay from hitting it every tick.
      if (chr.IsOnGround() || chr.IsOnDengerZone()) {
        if (chr.GetStiffSmashType() != GetSmashType()) {
          BlowOffObject(target,GetSmashForceTarget(chr));
          chr.SetLastContactCharacter(_character, GetSmashType());
          chr.SetStiff(GetSmashType(),GetSmashStiffTime());
          AddSmashDamage(target);
        }
      }
    }
  }

  private void BlowOffObstacle(GameObject target) {
    if (target) {
      Obstacle obstacle = target.GetComponent<Obstacle>();
      // The stiff check again limits each obstacle to one launch per stiff period.
      if (obstacle.GetStiffSmashType() != GetSmashType()) {
        BlowOffObject(target,GetSmashForceObstacle());
        obstacle.SetStiff(GetSmashType(),GetSmashStiffTime());
      }
    }
  }

  protected override void CreateSmashParticle(Vector3 position) {
    Gm.generator.InstantiateParticle(ParticleType.Hammer,position);

    if (_smashGrade == SmashGrade.Super) {
      Gm.generator.InstantiateParticle(ParticleType.SuperHammer,position);
    }
  }

  protected override void UpdateCamera() {
    Vector3 camera;

    float rate = 5.0f;
    if (_state == SmashState.StartStiff) {
      camera = _characterObj.transform.position + _cameraDistance;
      Gm.mainCamera.Lerp(camera,Time.deltaTime*rate);
      Gm.mainCamera.Slerp(new Vector3(60,0,0),Time.deltaTime*rate);
    }
    else if (_state == SmashState.Duration) {
      float rand = 0.0f;
      // Alternates each tick, so the camera height swings between 4.0 and 5.0 above the character,
      // 5.5 behind it.
      if ((++_shakeCount)%2 == 0) {
        rand = 0.5f;
      }
      else {
        rand = -0.5f;
      }

      camera = _characterObj.transform.position +
        new Vector3(0.0f,4.5f+rand,-5.5f);
      Gm.mainCamera.SetPosition(camera);
      Gm.mainCamera.Slerp(new Vector3(40,0,0),Time.deltaTime*rate);
    }
  }

  private void InitPlayerAngles() {
    Vector3 angles = _characterObj.transform.localEulerAngles;
    // Keeps only the yaw so the character stands upright again after the forward pitch.
    angles.x = angles.z = 0;
    _characterObj.transform.rotation = Quaternion.Euler(angles);
  }

  public override void FinishSmash() {
    InitPlayerAngles();

    _character.InitVelocity();

    if (_character.IsPlayer()) {
      Gm.mainCamera.DisableMotionBlur();
    }

    base.FinishSmash();
  }

  public override void InitSmash(GameObject characterObj,
                                 SmashType   smashType,
                                 SmashGrade smashGrade) {
    if (!characterObj) return;
    base.InitSmash(characterObj, smashType, smashGrade);

    if (_smashGrade == SmashGrade.Super) {
      transform.localScale *= 1.5f;
    }

    transform.parent = _characterObj.transform;
    // Halves the character's current velocity for the windup.
    _character.SetVelocity(_characterObj.rigidbody.velocity*0.5f);
    rigidbody.isKinematic = true;

    InitPlayerAngles();
    // Multiplies scale per axis: a Super hammer at 1.5 on a character scaled (2, 1, 2) becomes (3,
    // 1.5, 3).
    transform.localScale = new Vector3(
      transform.localScale.x*characterObj.transform.localScale.x,
      transform.localScale.y*characterObj.transform.localScale.y,
      transform.localScale.z*characterObj.transform.localScale.z);
    transform.rotation = _characterObj.transform.rotation;
    transform.position += new Vector3(0,1.0f*characterObj.transform.localScale.y,0);

    if (_character.IsPlayer()) {
      Gm.mainCamera.EnableMotionBlur();
    }

    StartTimer(SmashState.StartStiff,StartStiffTime);
  }
}
