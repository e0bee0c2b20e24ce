/*
 * Plays sounds by enum: each value's integer picks the clip at that index, so seClip and bgmClip
 * must follow enum order.
 */
using UnityEngine;

public class SoundManager : MonoBehaviour
{
	public enum SE { GAGEX, BUTTON_OK, TV_TAP, CLEEN };
	public enum BGM { MAIN };
	public AudioClip[] seClip;
	public AudioClip[] bgmClip;

	public void PlaySE(SE se)
	{
		GetComponent<AudioSource>().PlayOneShot(seClip[(int)se]);
	}

	public void PlayBGM(BGM bgm, bool isLoop)
	{
		AudioSource source = GetComponent<AudioSource>();
		source.clip = bgmClip[(int)bgm];
		source.loop = isLoop;
		source.Play();
	}
}
