/*
 * Loads five clips from Resources in Start and plays them by name through one AudioSource at
 * volume 0.1. Other scripts call the static PlaySound without a reference to this component. Start
 * must run first because it assigns audioSrc. isSoundMuted, set by ToggleScript, silences all
 * playback.
 */
using UnityEngine;

	public class SoundManagerScript : MonoBehaviour {
		public  static AudioClip soundWin, soundLose, soundDraw, soundGameOver, soundDice;
		public static AudioSource audioSrc;
		public static bool isSoundMuted;

		void Start() {
			soundWin = Resources.Load<AudioClip> ("you_win");
			soundLose = Resources.Load<AudioClip> ("you_lose");
			soundDraw = Resources.Load<AudioClip> ("draw");
			soundDice = Resources.Load<AudioClip> ("soundDice");
			soundGameOver = Resources.Load<AudioClip> ("game_over");
			audioSrc = GetComponent<AudioSource> ();
			audioSrc.volume = 0.1f;
		}

		public static void PlaySound(string clip) {
			if (!isSoundMuted) {
			    // A name that matches no case plays nothing.
			    switch (clip) {
			        case "you_win":
				    audioSrc.PlayOneShot (soundWin);
				    break;
			        case "you_lose":
				    audioSrc.PlayOneShot (soundLose);
				    break;
			        case "draw":
				    audioSrc.PlayOneShot (soundDraw);
			        break;
		            case "game_over":
			        audioSrc.PlayOneShot (soundGameOver);
			        break;
		            case "soundDice":
			        audioSrc.PlayOneShot (soundDice);
			        break;
				}
			}
		}
	}
