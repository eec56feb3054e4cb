/*
 * Shows the computer's predicted face as an image, which is hidden at start by alpha 0. Each frame
 * it tints the image red or green from the outcome string that TextScript writes into
 * ComputerPredictionTextScript.BotPredictionText. When PredictionButtonScript raises
 * isPredictionActiveBot, it picks the sprite for the chosen face, makes it opaque white and lowers
 * the flag, so the swap happens once per choice.
 */
using UnityEngine;
using UnityEngine.UI;

	public class ImagePredictionBotScript : MonoBehaviour {
		private Image m_Image;
		public Sprite m_Sprite1;
		public Sprite m_Sprite2;
		public Sprite m_Sprite3;
		public Sprite m_Sprite4;
		public Sprite m_Sprite5;
		public Sprite m_Sprite6;
		/// <summary>
		/// A copy of TextScript.PredictionBot, refreshed every frame.
		/// </summary>
		public static int PredictionSideBot = 0;

		void Start() {
			m_Image = GetComponent<Image> ();
			m_Image.color = new Color32 (255, 255, 255, 0);
		}

		void Update () {
			PredictionSideBot = TextScript.PredictionBot;

			if (ComputerPredictionTextScript.BotPredictionText == "COMPUTER LOSE PREDICTION") {
			    m_Image.color = new Color32 (242, 37, 37, 255);
				
		    } else if (ComputerPredictionTextScript.BotPredictionText == "COMPUTER WIN PREDICTION + 2 POINTS") {
			    m_Image.color = new Color32 (34, 233, 34, 255);
				ComputerPredictionTextScript.BotPredictionText = "Computer Prediction";
			}

			// This runs after the tint, so on a frame with a new choice the opaque white wins.
			// Faces 1 to 6 map to m_Sprite1 to m_Sprite6. Any other value leaves the flag raised
			// and the image unchanged.
			if (PredictionButtonScript.isPredictionActiveBot && PredictionButtonScript.PredictionSideBot == 1) {
			    m_Image.sprite = m_Sprite1;
			    m_Image.color = new Color32 (255,255,255,255);
			    PredictionButtonScript.isPredictionActiveBot = false;

			} else if (PredictionButtonScript.isPredictionActiveBot && PredictionButtonScript.PredictionSideBot == 2) {
			    m_Image.sprite = m_Sprite2;
			    m_Image.color = new Color32 (255,255,255,255);
			    PredictionButtonScript.isPredictionActiveBot = false;

			} else if (PredictionButtonScript.isPredictionActiveBot && PredictionButtonScript.PredictionSideBot == 3) {
			    m_Image.sprite = m_Sprite3;
			    m_Image.color = new Color32 (255,255,255,255);
			    PredictionButtonScript.isPredictionActiveBot = false;

			} else if (PredictionButtonScript.isPredictionActiveBot && PredictionButtonScript.PredictionSideBot == 4) {
			    m_Image.sprite = m_Sprite4;
			    m_Image.color = new Color32 (255,255,255,255);
			    PredictionButtonScript.isPredictionActiveBot = false;

		    } else if (PredictionButtonScript.isPredictionActiveBot && PredictionButtonScript.PredictionSideBot == 5) {
			    m_Image.sprite = m_Sprite5;
			    m_Image.color = new Color32 (255,255,255,255);
			    PredictionButtonScript.isPredictionActiveBot = false;

			} else if (PredictionButtonScript.isPredictionActiveBot && PredictionButtonScript.PredictionSideBot == 6) {
			    m_Image.sprite = m_Sprite6;
			    m_Image.color = new Color32 (255,255,255,255);
			    PredictionButtonScript.isPredictionActiveBot = false;
			}
		}

		/// <summary>
		/// Hides the image with zero alpha; the sprite stays assigned.
		/// </summary>
		public void ClearImage () {
			m_Image.color = new Color32 (255, 255, 255, 0);
		}
		/// <summary>
		/// Any text other than the two outcome strings leaves the current tint as it is.
		/// </summary>
		public void ClearText() {
			ComputerPredictionTextScript.BotPredictionText = "Computer prediction: ";
		}
	}
