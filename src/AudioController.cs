/*
 * Plays background music and sound effects through two AudioSources that Awake adds, one per
 * channel. Clips are loaded on first use from Resources by their enum name and cached per enum
 * value. Positioned effects get quieter with distance from this object, and SetPosition moves that
 * reference point.
 */
using UnityEngine;

// サウンド管理（リスナーはこのオブジェクトに付く）
public class AudioController : MonoBehaviour
{
	// 音量の最大値
	public const float VolumeMax = 1.0f;

	// 効果音が聞こえる距離
	private const float SeDistance = 50.0f;

	private AudioSource _bgmSource;
	private AudioSource _seSource;
	private AudioClip[] _bgmClips = new AudioClip[(int)BGM.Max];
	private AudioClip[] _seClips = new AudioClip[(int)SE.Max];

	void Awake()
	{
		_bgmSource = gameObject.AddComponent<AudioSource>();
		_seSource = gameObject.AddComponent<AudioSource>();
	}

	// BGM再生（音量は最大に戻す）
	public void PlayBGM(BGM bgm, bool loop)
	{
		if(bgm <= BGM.None || bgm >= BGM.Max) return;

		// The path uses the enum's name. A failed load leaves the slot null, so loading is retried
		// on the next call.
		if(!_bgmClips[(int)bgm]) _bgmClips[(int)bgm] = Resources.Load("SoundsSuv/BGM/" + bgm, typeof(AudioClip)) as AudioClip;

		_bgmSource.Stop();
		_bgmSource.clip = _bgmClips[(int)bgm];
		_bgmSource.loop = loop;
		// Each new track undoes any earlier SetBgmVolume change, while the pitch stays as it was
		// set.
		_bgmSource.volume = VolumeMax;
		_bgmSource.Play();
	}

	// BGM停止
	public void StopBGM()
	{
		_bgmSource.Stop();
	}

	// 効果音再生
	public void PlaySE(SE se)
	{
		PlaySE(se, VolumeMax);
	}

	// 位置付き効果音再生（リスナーから遠いほど小さくなる）
	public void PlaySE(SE se, Vector3 position)
	{
		float distance = Vector3.Distance(transform.position, position);
		// Volume falls linearly with distance: at 25 units it is 0.5, and at 50 or more Clamp01
		// holds it at 0.
		PlaySE(se, VolumeMax * Mathf.Clamp01(1 - distance / SeDistance));
	}

	private void PlaySE(SE se, float volume)
	{
		if(se <= SE.None || se >= SE.Max) return;

		if(!_seClips[(int)se]) _seClips[(int)se] = Resources.Load("SoundsSuv/SE/" + se, typeof(AudioClip)) as AudioClip;

		_seSource.PlayOneShot(_seClips[(int)se], volume);
	}

	// BGMの音高
	public float GetBgmPitch()
	{
		return _bgmSource.pitch;
	}
	public void SetBgmPitch(float pitch)
	{
		_bgmSource.pitch = pitch;
	}
	public void ResetBgmPitch()
	{
		_bgmSource.pitch = 1.0f;
	}

	// BGMの音量
	public void SetBgmVolume(float volume)
	{
		_bgmSource.volume = volume;
	}

	// リスナーの位置
	public Vector3 GetPosition()
	{
		return transform.position;
	}
	public void SetPosition(Vector3 position)
	{
		transform.position = position;
	}

	// サウンドの状態
	public void SetState(SoundState state)
	{
		// AllOn plays both channels, AllOff mutes both, and any other state mutes only the music.
		_bgmSource.mute = (state != SoundState.AllOn);
		_seSource.mute = (state == SoundState.AllOff);
	}
}
