/*
 * Runs a howl: InitSmash attaches the effect to the character, calls RemoveDrink, halves its speed
 * and plays the skill sound for a 1.5 second windup. The howl particle then lasts for a 10 second
 * Duration. After that the character panics, loses HP equal to the smash type's drain damage and
 * waits through an EndStiff whose length comes from GetSmashTime.
 */
using UnityEngine;

/// <summary>
/// すまっしゅクラス：咆哮
/// </summary>
public class SmashHowling : Smash {
  protected const float StartStiffTime = 1.5f;
  protected const float DurationTime = 10.0f;
  protected const float EndStiffTime = 1.5f;

  protected GameObject _particleObj = null;

  private void FixedUpdate() {
    if (_character.IsPlayer()) {
      UpdateCamera();
    }

    // There is no alive, ice or stiff check here, so the howl runs its full timeline whatever
    // happens to the character.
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
    SetSmashWait(false);

    GameObject obj = Gm.generator.InstantiateParticle(ParticleType.Howling,transform.position);
    if (obj) {
      // transform.parent is the character, so the particle follows it.
      obj.transform.parent = transform.parent;
      _particleObj = obj;
    }

    StartTimer(SmashState.Duration,DurationTime);
  }

  protected void FinishDuration() {
    Destroy(_particleObj);

    _character.PlayAnimation(AnimationNo.Panic);
    _character.RemoveHp(_smashType.GetDrainDamage());

    SetSmashWait(true);
    StartTimer(SmashState.EndStiff,GetSmashTime(EndStiffTime));
  }

  public override void InitSmash(GameObject characterObj,
                                 SmashType   smashType,
                                 SmashGrade smashGrade) {
    if (!characterObj) return;
    base.InitSmash(characterObj, smashType, smashGrade);

    transform.parent = characterObj.transform;
    _character.RemoveDrink();

    _character.PlayAnimation(AnimationNo.Skill);

    _character.SetVelocity(_characterObj.rigidbody.velocity*0.5f);

    Gm.sound.PlaySE(SE.WolfSkill,transform.position);
    StartTimer(SmashState.StartStiff,StartStiffTime);
  }

  public override void FinishSmash() {
    _character.PlayIdleAnimation();

    base.FinishSmash();
  }
}
