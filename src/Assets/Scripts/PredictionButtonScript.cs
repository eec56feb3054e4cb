/*
 * Handles a click on a prediction face. If the player's die is idle, it records this button's
 * PredictionSide in TextScript. If the computer's die is idle, it draws a random computer
 * prediction. It raises the flags that the image scripts consume once.
 */
using UnityEngine;


	public class PredictionButtonScript : MonoBehaviour {
        public int PredictionSide;
        public static bool isPredictionActive;
		public static bool isPredictionActiveBot;
		public static int PredictionSideBot = 0;

		public void OnMouseUpAsButton(){
		    if (Dice.isGameStarted == false) {
			    isPredictionActive = true;
			    TextScript.DiceResultText = " ";
			    TextScript.Prediction = PredictionSide;
			    TextScript.PredictionText = "Your Prediction";
			    Debug.Log ("Player choose prediction" + PredictionSide);
		    } 
		    if (Dice2.isGameStarted == false) {
			    isPredictionActiveBot = true;
			    // With int arguments Range excludes the upper bound, so the result is 1 to 6.
			    PredictionSideBot = UnityEngine.Random.Range (1, 7);
			    TextScript.PredictionBot = PredictionSideBot;
			    Debug.Log ("Bot choose prediction" + PredictionSideBot);
			    ComputerPredictionTextScript.BotPredictionText = "Computer Prediction";
				   
		    } else if (Dice.isGameStarted == true || Dice2.isGameStarted == true) {
			    Debug.Log ("Game already started");
	    	}
	    }
	}
