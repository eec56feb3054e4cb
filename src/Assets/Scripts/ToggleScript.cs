using UnityEngine;

	public class ToggleScript : MonoBehaviour {
		public void ToggleChange(bool value) {
			SoundManagerScript.isSoundActive = value;
		}

		public void GameEasy(bool easy) {
				
		}
		public void GameNormal(bool normal) {

		}
		public void GameHard(bool hard) {

		}
	}
