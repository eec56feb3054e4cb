/*
 * Shows a fixed label in this object's Text at Start, then copies the static BotPredictionText
 * into it on every Update.
 */
using UnityEngine;
using UnityEngine.UI;

	public class ComputerPredictionTextScript : MonoBehaviour {
		public static string BotPredictionText;
		private Text text;

		void Start () {
			text = GetComponent<Text> ();
			text.text = "Computer Prediction";
		}

		void Update () {
			text.text = BotPredictionText;
		}
	}
