/*
 * Button handlers for changing scenes and quitting. Static fields keep their values across
 * LoadScene, so NewGame resets the scores to 10 and clears the texts itself.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

	public class Menu : MonoBehaviour {
		private GameObject GameObject;

		public void ChangeScene (string SceneToChange) {
			SceneManager.LoadScene (SceneToChange);
			Debug.Log ("Change to Game Scene");  
		}
		public void NewGame(string Scene) {
			SceneManager.LoadScene (Scene);
			TextScript.PlayerScore = 10;
			TextScript.ComputerScore = 10;
			TextScript.DiceResultText = string.Empty;
			TextScript.PredictionText = "Your Prediction";
		}
		public void ExitScene() {
			Application.Quit ();
		    Debug.Log ("Has QUit"); 
		}
	}
