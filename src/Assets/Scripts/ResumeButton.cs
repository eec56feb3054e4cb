/*
 * Loads scenes, and shows the resume object only when a score differs from its starting 10, which
 * marks a match in progress.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

	public class ResumeButton : MonoBehaviour {
		private GameObject resume;

		public void ChangeScene (string SceneToChange) {
			SceneManager.LoadScene (SceneToChange);
			Debug.Log ("Change to Game Scene");  
			DontDestroyOnLoad (this);
		}
		public void ActiveOrFalse(GameObject resume) {
			if (TextScript.PlayerScore !=10 || TextScript.ComputerScore !=10) {
				resume.SetActive(true);
			} else if (TextScript.PlayerScore ==10 || TextScript.ComputerScore ==10){
				resume.SetActive(false);
		   }
		}
	}
