using UnityEngine;
using UnityEngine.UI;

	public class PredictionTextScript : MonoBehaviour {
		private Text text;

		// Use this for initialization
		void Start () {
			text = GetComponent<Text> ();
			text.text = "Your Prediction";
		}
		
		// Update is called once per frame
		void Update () {
			// Overwrites the text set in Start every frame with the shared static.
			text.text = TextScript.PredictionText;
		}
	}
