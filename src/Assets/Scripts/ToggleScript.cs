/*
 * Toggle handlers. One sets the global mute flag, and the others pick the computer die's sprite
 * folder when their toggle turns on. Turning a toggle off changes nothing.
 */
using UnityEngine;

	public class ToggleScript : MonoBehaviour {
		public void ToggleChange(bool value) {
			SoundManagerScript.isSoundMuted = value;
		}

		public void GameEasy(bool easy) {
			if (easy)
				Dice2.DiceSidesFolder = "DiceSides/GameEasy/";
		}
		public void GameNormal(bool normal) {
			if (normal)
				Dice2.DiceSidesFolder = "DiceSides/GameNormal/";
		}
		public void GameHard(bool hard) {
			if (hard)
				Dice2.DiceSidesFolder = "DiceSides/GameHard/";
		}
	}
