/*
 * Shows the player's predicted face. Once both dice have finished, it colors the face green for a
 * hit or red for a miss and activates game in either case. Sprite selection is driven by
 * PredictionButtonScript.isPredictionActive and TextScript.Prediction, and the flag is lowered
 * after each swap.
 */
using UnityEngine;
using UnityEngine.UI;

	public class ImagePredictionScript : MonoBehaviour {
		private Image m_Image;
		public Sprite m_Sprite1;
		public Sprite m_Sprite2;
		public Sprite m_Sprite3;
		public Sprite m_Sprite4;
		public Sprite m_Sprite5;
		public Sprite m_Sprite6;
		public static int PredictionSide = 0;
		public GameObject game;

		void Start() {
			m_Image = GetComponent<Image> ();
			m_Image.color = new Color32 (255, 255, 255, 0);
		}

		void Update () {
			PredictionSide = TextScript.Prediction;

			// This check sees the finished round only if TextScript.Update has not yet run in the
			// same frame. When that method scores, it zeroes Prediction and clears both GameEnd
			// flags, so neither branch here can match afterward.
			if (Dice.WinSide == TextScript.Prediction && Dice2.GameEnd && Dice.GameEnd && TextScript.Prediction != 0 ) {
			    m_Image.color = new Color32 (34, 233, 34, 255);
			    game.SetActive(true);
		    } else if (Dice.WinSide != PredictionSide && Dice2.GameEnd && Dice.GameEnd && TextScript.Prediction != 0) {
			    m_Image.color = new Color32 (242, 37, 37, 255);
			    game.SetActive(true);
			}

			// This runs after the tint, so a fresh choice turns the image opaque white. A
			// Prediction outside 1 to 6 leaves the flag raised.
			if (PredictionButtonScript.isPredictionActive && TextScript.Prediction == 1) {
			    m_Image.sprite = m_Sprite1;
			    m_Image.color = new Color32 (255,255,255,255);
			    PredictionButtonScript.isPredictionActive = false;

			} else if (PredictionButtonScript.isPredictionActive && TextScript.Prediction == 2) {
			    m_Image.sprite = m_Sprite2;
			    m_Image.color = new Color32 (255,255,255,255);
			    PredictionButtonScript.isPredictionActive = false;

			} else if (PredictionButtonScript.isPredictionActive && TextScript.Prediction == 3) {
			    m_Image.sprite = m_Sprite3;
			    m_Image.color = new Color32 (255,255,255,255);
			    PredictionButtonScript.isPredictionActive = false;

			} else if (PredictionButtonScript.isPredictionActive && TextScript.Prediction == 4) {
			    m_Image.sprite = m_Sprite4;
			    m_Image.color = new Color32 (255,255,255,255);
			    PredictionButtonScript.isPredictionActive = false;

		    } else if (PredictionButtonScript.isPredictionActive && TextScript.Prediction == 5) {
			    m_Image.sprite = m_Sprite5;
			    m_Image.color = new Color32 (255,255,255,255);
			    PredictionButtonScript.isPredictionActive = false;

			} else if (PredictionButtonScript.isPredictionActive && TextScript.Prediction == 6) {
			    m_Image.sprite = m_Sprite6;
			    m_Image.color = new Color32 (255,255,255,255);
			    PredictionButtonScript.isPredictionActive = false;
			}

		}
		/// <summary>
		/// Hides the image with zero alpha; it does not clear the sprite or deactivate game.
		/// </summary>
		public void ClearImage () {
			m_Image.color = new Color32 (255, 255, 255, 0);
		}
	}
