/*
 * Copies the outcome string GameOver.text into this UI Text every frame.
 */
using UnityEngine;
using UnityEngine.UI;

	public class GameOverTextScript : MonoBehaviour {
		public static Text text;

		void Start () {
			text = GetComponent<Text> ();
		}
		
		public void Update () {
			text.text = GameOver.text;
		}
	}
