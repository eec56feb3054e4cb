/*
 * Ends the match when either score reaches 100. Update shows the outcome and schedules GameEnd
 * once, 3 seconds later. GameEnd swaps the panels and resets both scores to 10, and that reset
 * stops the rescheduling. StartNewGame swaps the panels back.
 */
using UnityEngine;

	public class GameOver : MonoBehaviour {
		public GameObject StartGame;
		public GameObject EndGame;
		public static string text;

	void Update() {
			if (TextScript.PlayerScore>=100) {
			    if (!IsInvoking ("GameEnd")) Invoke ("GameEnd", 3f);
			    TextScript.DiceResultText = "YOU WIN GAME";
			    text = "YOU WIN GAME";
		    } else if (TextScript.ComputerScore>=100) {
			    if (!IsInvoking ("GameEnd")) Invoke ("GameEnd", 3f);
			    TextScript.DiceResultText = "YOU LOSE GAME";
			    text = "YOU LOSE GAME";
			}
		}
	public void GameEnd() {
		StartGame.SetActive (false);
		EndGame.SetActive (true);
		TextScript.PlayerScore = 10;
		TextScript.ComputerScore = 10;
		TextScript.DiceResultText = string.Empty;
		TextScript.PredictionText = "Your Prediction";
		}
    public void StartNewGame() {
		StartGame.SetActive (true);
		EndGame.SetActive (false);
		}
	}
