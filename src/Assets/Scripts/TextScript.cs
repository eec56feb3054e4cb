using UnityEngine;

	/// <summary>
	/// Holds the shared game state in static fields and scores each round in Update. When both dice
	/// report GameEnd, it first settles each prediction: a correct one adds 10 to that side's
	/// score, and the prediction value is zeroed so it counts only once. It then compares the two
	/// faces: the higher side gains 1 and the other loses 1, and a tie changes no score. Clearing
	/// both GameEnd flags ends the round and lets the dice roll again.
	/// </summary>
	public class TextScript : MonoBehaviour {
		public static int PlayerDice = 0;
		public static int ComputerDice = 0;
		public static int Prediction = 0;
		public static int PredictionBot = 0;
		public static bool isPredictionActive = false;
		public static int PlayerScore = 10;
		public static int ComputerScore = 10;
		public static string PredictionText;
		public static string DiceResultText;
		public static bool ResumeGame;

		void Update () {
			// ResumeGame is true whenever either score has moved off the starting 10.
			if (PlayerScore == 10 && ComputerScore == 10) {
				ResumeGame = false;
			} else if (PlayerScore !=10 || ComputerScore != 10) {
				ResumeGame = true;
			}
			PlayerDice = Dice.WinSide;
			ComputerDice = Dice2.WinSide;
		    if (PlayerDice == Prediction && Dice2.GameEnd && Dice.GameEnd && Prediction != 0) {
			    PredictionText = "YOU WIN PREDICTION + 2 POINTS";
				PlayerScore += 10;
			    Prediction = 0;
		    } else if (PlayerDice != Prediction && Dice2.GameEnd && Dice.GameEnd && Prediction != 0 ) {
			    PredictionText = "YOU LOSE PREDICTION";
			    Prediction = 0;
		    }
		    // This guard tests and zeroes PredictionButtonScript.PredictionSideBot, not
		    // PredictionBot, so PredictionBot keeps its value between rounds.
		    if (ComputerDice == PredictionBot && Dice2.GameEnd && Dice.GameEnd && PredictionButtonScript.PredictionSideBot != 0) {
			    ComputerPredictionTextScript.BotPredictionText = "COMPUTER WIN PREDICTION + 2 POINTS";
				ComputerScore += 10;
			    PredictionButtonScript.PredictionSideBot = 0;
		    } else if (ComputerDice != PredictionBot && Dice2.GameEnd && Dice.GameEnd && PredictionButtonScript.PredictionSideBot != 0) {
			    ComputerPredictionTextScript.BotPredictionText = "COMPUTER LOSE PREDICTION";
			    PredictionButtonScript.PredictionSideBot = 0;

			}
            // Example: the player predicts 5 and rolls 5, and the computer rolls 3. The player
            // goes 10 to 20 from the prediction, then to 21, and the computer goes to 9. Each
            // branch clears both GameEnd flags, so the round is scored in one frame.
            if (PlayerDice > ComputerDice && Dice2.GameEnd && Dice.GameEnd) {
				PlayerScore = PlayerScore + 1;
				ComputerScore = ComputerScore - 1;
				Debug.Log ("PLAYER: " + PlayerDice + " | WIN" + System.Environment.NewLine
				    + "COMPUTER: " + ComputerDice);
				DiceResultText = "YOU WIN +1 POINT";
				SoundManagerScript.PlaySound ("you_win");
				Dice.GameEnd = false;
				Dice2.GameEnd = false;
				
			} else if (PlayerDice < ComputerDice && Dice2.GameEnd && Dice.GameEnd) {
				PlayerScore =  PlayerScore - 1;
				ComputerScore = ComputerScore + 1;
				DiceResultText = "YOU LOSE -1 POINT";
				Debug.Log ("PLAYER:  " + PlayerDice + System.Environment.NewLine
				    + "COMPUTER: " + ComputerDice + " | WIN");
				SoundManagerScript.PlaySound ("you_lose");
				Dice.GameEnd = false;
				Dice2.GameEnd = false;

			}
			// This cannot fire after a win or loss branch above, because those branches have
			// already cleared GameEnd.
			if (PlayerDice == ComputerDice && Dice2.GameEnd && Dice.GameEnd) {
				Debug.Log ("PLAYER:  " + PlayerDice + " | DRAW" + System.Environment.NewLine
				    + "COMPUTER: " + ComputerDice + " | DRAW");
				DiceResultText = "ROUND DRAW";
				SoundManagerScript.PlaySound ("draw");
				Dice.GameEnd = false;
				Dice2.GameEnd = false;
			}
		}
		public void ClearText() {
		    PredictionText = "Your Prediction";
		}
		public void ClearTextBot() {
			ComputerPredictionTextScript.BotPredictionText = "Computer Prediction";
		}
	}
