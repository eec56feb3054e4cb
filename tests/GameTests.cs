/*
 * These tests drive the game only through Host, the way a player would: they type commands and
 * check the screen text that comes back. Menu() resets the static fields the scripts share and
 * starts at the menu. Some tests also set the scores directly between commands, to reach cases
 * such as game over without playing every round. Tests whose dice are random repeat rounds until
 * the cases they need have shown up.
 */
using System;
using UnityEngine;
using Xunit;

	// One class, so one collection: the scripts share static state.
	public class GameTests {
		/// <summary>
		/// The colours the prediction images show for a right and a wrong prediction, written as
		/// Color32 prints them.
		/// </summary>
		const string Green = "RGBA(34, 233, 34, 255)", Red = "RGBA(242, 37, 37, 255)";

		// The menu as the program starts it.
		static string Menu () {
			// The scripts' static fields outlive each test, so each test starts from the same
			// scores, volume and computer's die folder.
			TextScript.PlayerScore = TextScript.ComputerScore = 10;
			TextScript.Prediction = 0;
			SoundManagerScript.isSoundMuted = false;
			Dice2.DiceSidesFolder = "DiceSides/GameEasy/";
			return Host.Open ();
		}

		[Fact]
		public void MenuPlaysAndResumesOnlyAGameInProgress () {
			// At the start no game is in progress, so resume is missing from the menu's buttons.
			Assert.Contains ("buttons: play new exit mute on", Menu ());
			Assert.StartsWith ("[Game]", Host.Do ("play"));
			Assert.StartsWith ("no \"resume\" button", Host.Do ("resume"));
			// This score is set while the game is running, so resume must bring back a score of 12
			// and not 10.
			TextScript.PlayerScore = 12;
			Assert.Contains ("buttons: play new resume exit", Host.Do ("menu"));
			Assert.Contains ("player 12 | computer 10", Host.Do ("resume"));
		}

		[Fact]
		public void NewGameResetsScoresAndTexts () {
			Menu ();
			Host.Do ("play");
			Host.Do ("predict 2");
			Host.Do ("roll");
			TextScript.PlayerScore = 40;
			Host.Do ("menu");
			// The result is empty and both scores are 10 again after new.
			Assert.EndsWith ("result:  | player 10 | computer 10", Host.Do ("new"));
		}

		[Fact]
		public void ExitQuits () {
			Menu ();
			Assert.Equal ("Application.Quit: the game ends", Host.Do ("exit"));
		}

		[Fact]
		public void PredictShowsBothPredictions () {
			Menu ();
			Host.Do ("play");
			string screen = Host.Do ("predict 4");
			Assert.Contains ("Your prediction image: DiceSidesBot4 RGBA(255, 255, 255, 255)", screen);
			// PredictionBot is read after the command, because the click chooses the computer's
			// prediction.
			Assert.Contains ("Computer's prediction image: DiceSidesBot" + TextScript.PredictionBot + " RGBA(255, 255, 255, 255)", screen);
			Assert.Contains ("Computer's prediction text: Computer Prediction\n", screen);
		}

		[Fact]
		public void RollWithoutPredictionIsRefused () {
			Menu ();
			Host.Do ("play");
			string screen = Host.Do ("roll");
			Assert.Contains ("Your die: \n", screen);
			// The round is refused: no die face, no sound, and the message takes the place of the
			// result.
			Assert.Contains ("roll menu\nsounds: \nresult: YOU MUST CHOOSE A PREDICTION", screen);
		}

		// Rounds until a right and a wrong prediction are seen, each scored against the dice that fell.
		[Fact]
		public void RollScoresTheDiceThatFell () {
			Menu ();
			Host.Do ("play");
			bool right = false, wrong = false;
			// Scores go back to 50 each round, so the sums below are exact. E.g. player 5,
			// computer 2, bot prediction 2: sign 1, player 50+1 = 51, computer 50-1+10 = 59.
			for (int i = 0; i < 200 && !(right && wrong); i++) {
				TextScript.PlayerScore = TextScript.ComputerScore = 50;
				Host.Do ("predict 3");
				int bot = TextScript.PredictionBot;
				string screen = Host.Do ("roll");
				int player = Dice.WinSide, computer = Dice2.WinSide, sign = Math.Sign (player - computer);
				Assert.Contains ("Your die: DiceSidesBot" + player + "\nComputer's die: GameEasy" + computer + "\n", screen);
				Assert.Contains ("Your prediction image: DiceSidesBot3 " + (player == 3 ? Green : Red), screen);
				Assert.Contains ("Computer's prediction image: DiceSidesBot" + bot + " " + (computer == bot ? Green : Red), screen);
				Assert.Contains ("Your prediction text: " + (player == 3 ? "YOU WIN PREDICTION" : "YOU LOSE PREDICTION"), screen);
				Assert.Contains ("roll menu\nsounds: soundDice " + (sign > 0 ? "you_win" : sign < 0 ? "you_lose" : "draw"), screen);
				Assert.EndsWith ((sign > 0 ? "YOU WIN +1 POINT" : sign < 0 ? "YOU LOSE -1 POINT" : "ROUND DRAW")
					+ " | player " + (50 + sign + (player == 3 ? 10 : 0)) + " | computer " + (50 - sign + (computer == bot ? 10 : 0)), screen);
				right |= player == 3;
				wrong |= player != 3;
			}
			Assert.True (right && wrong);
		}

		[Fact]
		public void MuteSilencesTheGame () {
			Menu ();
			Host.Do ("mute on");
			Host.Do ("play");
			Host.Do ("predict 1");
			Assert.Contains ("sounds: \n", Host.Do ("roll"));
			Host.Do ("menu");
			Host.Do ("mute off");
			Host.Do ("play");
			Host.Do ("predict 1");
			Assert.Contains ("sounds: soundDice ", Host.Do ("roll"));
		}

		[Fact]
		public void HardRollsTheComputersDieFromItsFolder () {
			Menu ();
			Host.Do ("hard");
			Host.Do ("play");
			Host.Do ("predict 2");
			string screen = Host.Do ("roll");
			Assert.Contains ("Computer's die: GameHard" + Dice2.WinSide + "\n", screen);
		}

		[Fact]
		public void MenuButtonClearsPredictionTexts () {
			Menu ();
			Host.Do ("play");
			Host.Do ("predict 6");
			Host.Do ("roll");
			Assert.StartsWith ("[Menu]", Host.Do ("menu"));
			Assert.Equal ("Your Prediction", TextScript.PredictionText);
			Assert.Equal ("Computer Prediction", ComputerPredictionTextScript.BotPredictionText);
		}

		[Theory]
		[InlineData (99, 50, "YOU WIN GAME")]
		[InlineData (50, 99, "YOU LOSE GAME")]
		public void GameOverShowsWhoWonAndAgainPlaysOn (int player, int computer, string outcome) {
			Menu ();
			Host.Do ("play");
			string screen = "";
			// Scores near the end are set before each round until the game over text appears.
			for (int i = 0; i < 200 && !screen.Contains ("Game over text"); i++) {
				TextScript.PlayerScore = player;
				TextScript.ComputerScore = computer;
				Host.Do ("predict 1");
				screen = Host.Do ("roll");
			}
			Assert.Contains ("Game over text: " + outcome + "\nbuttons: again\n", screen);
			// At game over both scores are already back to 10.
			Assert.EndsWith ("player 10 | computer 10", screen);
			screen = Host.Do ("again");
			Assert.Contains ("Your prediction image: hidden\nComputer's prediction image: hidden\n", screen);
			Assert.Contains ("buttons: predict 1 predict 2 predict 3 predict 4 predict 5 predict 6 roll menu\n", screen);
			// Again clicked half a second after the game over panel shows: the new game stays.
			TextScript.PlayerScore = player + 1;
			TextScript.ComputerScore = computer + 1;
			for (int i = 0; i < 210; i++)
				Engine.Frame (1f / 60);
			// Do("again") works only while Again is active, so this checks that the game over
			// panel showed once more and that again then brings back the prediction buttons.
			Assert.Contains ("buttons: predict 1 ", Host.Do ("again"));
		}

		// The prediction is the face the last round's die showed, and misses.
		[Fact]
		public void MissingLastRoundsFaceStillEndsTheRound () {
			Menu ();
			Host.Do ("play");
			Host.Do ("predict 1");
			Host.Do ("roll");
			// Each round predicts the face the die showed in the round before.
			for (int i = 0; i < 50; i++) {
				int last = Dice.WinSide;
				TextScript.PlayerScore = TextScript.ComputerScore = 50;
				Host.Do ("predict " + last);
				string screen = Host.Do ("roll");
				// Only a round where the die shows a new face is checked; the image must be red
				// and the roll and menu buttons back.
				if (Dice.WinSide != last) {
					Assert.Contains ("Your prediction image: DiceSidesBot" + last + " " + Red, screen);
					Assert.Contains ("roll menu\n", screen);
					return;
				}
			}
			Assert.Fail ("the die never missed");
		}
	}
