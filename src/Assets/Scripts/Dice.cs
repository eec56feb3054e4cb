/*
 * Rolls the player's die. Startgame runs only when no round is waiting to be scored (GameEnd
 * false), no roll is running and TextScript.Prediction is nonzero. It then starts a coroutine that
 * flips face sprites, stores the final face in WinSide and sets GameEnd. TextScript.Update scores
 * the round once Dice2 has also ended, and clears GameEnd so the next roll can start.
 */
using UnityEngine;
using System.Collections;

	public class Dice : MonoBehaviour {
		private Sprite[] diceSides;
		public static  int WinSide = 0;
		public static bool GameEnd = false;
		private SpriteRenderer render;
		public static bool isGameStarted = false;

		// Use this for initialization
		void Start () {
			render = GetComponent<SpriteRenderer> ();
			isGameStarted = false;
			// The roll indexes this array from 0 to 5, so the folder needs six sprites in face
			// order for the shown face to match WinSide.
			diceSides = Resources.LoadAll<Sprite> ("DiceSidesBot/");
			GameEnd = false;
		}

		public void Startgame () {
			if (GameEnd == false && isGameStarted == false && TextScript.Prediction !=0) {
			    StartCoroutine ("RollTheDice");
			    isGameStarted = true;
				SoundManagerScript.PlaySound ("soundDice");
				if (TextScript.Prediction != 0) {
				    Debug.Log ("Player's prediction side number " + TextScript.Prediction);
				} else if (TextScript.Prediction == 0) {
					Debug.Log ("Player dont make a prediction");
					TextScript.PredictionText = "Your Predition";
				}
				TextScript.DiceResultText = string.Empty;
		    } else if (TextScript.Prediction == 0) {
				TextScript.DiceResultText = "YOU MUST CHOOSE A PREDICTION";
			}
		}

		private IEnumerator RollTheDice () {
			int randomDiceSide = 0;

			// The roll shows 41 frames 0.05 s apart and only the last draw counts. Range(0, 6)
			// gives 0 to 5, so WinSide is 1 to 6.
			for (int i = 0; i <= 40; i++) {
				randomDiceSide = Random.Range (0, 6);
				render.sprite = diceSides [randomDiceSide];
				yield return new WaitForSeconds (0.05f); // анимация кубика
			}
			WinSide = randomDiceSide + 1;
			isGameStarted = false;
			GameEnd = true;
		}
		public void SetActive(GameObject game) {
			if (isGameStarted)
				game.SetActive(false);
		}
	}
