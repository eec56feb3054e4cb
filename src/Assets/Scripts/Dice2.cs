/*
 * Rolls the computer's die the same way as Dice, but plays no sound and writes no text. It loads
 * its faces from DiceSidesFolder, which ToggleScript sets by difficulty. isRollFinished turns
 * false when a roll starts and true when it ends.
 */
using UnityEngine;
using System.Collections;

	public class Dice2 : MonoBehaviour {
		private Sprite[] diceSides;
		public static  int WinSide = 0;
		public static bool GameEnd = false;
		public static bool isGameStarted = false;
		private SpriteRenderer rend;
		public static bool isRollFinished = false;
		/// <summary>
		/// This folder is read only in Start, so a change applies the next time this component
		/// starts.
		/// </summary>
		public static string DiceSidesFolder = "DiceSides/GameEasy/";

		// Use this for initialization
		void Start () {
			rend = GetComponent<SpriteRenderer> ();
			isGameStarted = false;
			GameEnd = false;
			diceSides = Resources.LoadAll<Sprite> (DiceSidesFolder);
		}

		public void Startgame () {
			if (GameEnd == false && isGameStarted == false && TextScript.Prediction !=0) {
				StartCoroutine ("RollTheDice");
				isGameStarted = true;
				isRollFinished = false;
			}
		}

		private IEnumerator RollTheDice () {
			int randomDiceSideBot = 0;

			for (int i = 0; i <= 40; i++) {
				randomDiceSideBot = Random.Range (0, 6);
				rend.sprite = diceSides [randomDiceSideBot];
				yield return new WaitForSeconds (0.05f);  // анимация кубика
			}
			WinSide = randomDiceSideBot + 1;
			GameEnd = true;
			isGameStarted = false;
			isRollFinished = true;
		}
	}
