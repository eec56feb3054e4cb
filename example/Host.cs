// Example host: does Unity's part for the game's scripts. It builds the Menu and Game scenes in code, as the scene
// files would hold them, and plays them from typed commands, one a line, each the click a player would make.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

	public static class Host {
		/// <summary>
		/// Maps a typed command to the object whose activeInHierarchy decides if the command is
		/// offered, and to the click it runs. Build clears it, so only the current scene's commands
		/// exist.
		/// </summary>
		static Dictionary<string, (GameObject button, Action click)> buttons = new Dictionary<string, (GameObject, Action)> ();

		/// <summary>
		/// Prints the menu screen, then runs one command a line until input ends or the game calls
		/// Application.Quit.
		/// </summary>
		public static void Main () {
			Console.WriteLine (Open ());
			string line;
			while (!Application.quit && (line = Console.ReadLine ()) != null)
				Console.WriteLine (Do (line));
		}

		public static string Open () {
			// Cleared so a host opened again after an exit doesn't stop at once.
			Application.quit = false;
			// The builder must be set before LoadScene, because SceneManager.Load calls it on the
			// first frame of Run, which builds the menu.
			SceneManager.builder = Build;
			SceneManager.LoadScene ("Menu");
			return Run ();
		}

		public static string Do (string command) {
			// A command is refused when it is unknown or its object is inactive, e.g. "again"
			// while the game over panel is hidden.
			if (!buttons.TryGetValue (command.Trim (), out var button) || !button.button.activeInHierarchy)
				return "no \"" + command.Trim () + "\" button on this screen";
			button.click ();
			return Run ();
		}

		// Ten seconds of frames at 60 a second, then the screen.
		static string Run () {
			// 600 frames of 1/60 s make the ten simulated seconds; the loop stops as soon as the
			// game quits.
			for (int i = 0; i < 600 && !Application.quit; i++)
				Engine.Frame (1f / 60);
			if (Application.quit)
				return "Application.Quit: the game ends";
			StringBuilder screen = new StringBuilder ("[" + SceneManager.scene + "]\n");
			// GameObject.all keeps creation order, so the screen lists objects in the order Build
			// made them.
			foreach (GameObject o in GameObject.all.Where (o => o.activeInHierarchy)) {
				Text text = o.GetComponent<Text> ();
				Image image = o.GetComponent<Image> ();
				SpriteRenderer render = o.GetComponent<SpriteRenderer> ();
				if (text != null)
					screen.Append (o.name + ": " + text.text + "\n");
				if (image != null)
					screen.Append (o.name + ": " + (image.color.a == 0 ? "hidden" : image.sprite?.name + " " + image.color) + "\n");
				if (render != null)
					screen.Append (o.name + ": " + render.sprite?.name + "\n");
			}
			screen.Append ("buttons: " + string.Join (" ", buttons.Where (b => b.Value.button.activeInHierarchy).Select (b => b.Key)) + "\n");
			// With no audio source set, an empty list stands in.
			List<AudioClip> played = SoundManagerScript.audioSrc?.played ?? new List<AudioClip> ();
			screen.Append ("sounds: " + string.Join (" ", played.Select (c => c.name)) + "\n");
			// Cleared so the next screen lists only the sounds of its own command.
			played.Clear ();
			return screen + "result: " + TextScript.DiceResultText + " | player " + TextScript.PlayerScore + " | computer " + TextScript.ComputerScore;
		}

		static T New<T> (string name, GameObject parent) where T : Component, new() {
			// The parent is set before the component is added, so the component's object already
			// hangs under its panel.
			return new GameObject (name) { parent = parent }.AddComponent<T> ();
		}

		static void Button (string command, GameObject button, Action click) {
			// A second registration under the same command replaces the first.
			buttons [command] = (button, click);
		}

		static void Faces (Component script) {
			// Files load in ordinal name order; faces[0] goes to m_Sprite1 and faces[5] to
			// m_Sprite6. There must be at least six files and public fields m_Sprite1 to
			// m_Sprite6, or this throws.
			Sprite[] faces = Resources.LoadAll<Sprite> ("DiceSidesBot/");
			for (int n = 1; n <= 6; n++)
				script.GetType ().GetField ("m_Sprite" + n).SetValue (script, faces [n - 1]);
		}

		static void Build (string scene) {
			// Called by SceneManager.Load after every object not kept has been removed, so buttons
			// from the old scene must go too.
			buttons.Clear ();
			if (scene == "Menu") {
				Menu menu = New<Menu> ("Menu", null);
				ResumeButton resume = New<ResumeButton> ("Resume", null);
				ToggleScript toggle = New<ToggleScript> ("Toggles", null);
				// play, new and exit hang on the Menu object, which nothing deactivates here, so
				// the menu always offers them.
				Button ("play", menu.gameObject, () => menu.ChangeScene ("Game"));
				Button ("new", menu.gameObject, () => menu.NewGame ("Game"));
				Button ("resume", resume.gameObject, () => resume.ChangeScene ("Game"));
				Button ("exit", menu.gameObject, menu.ExitScene);
				Button ("mute on", toggle.gameObject, () => toggle.ToggleChange (true));
				Button ("mute off", toggle.gameObject, () => toggle.ToggleChange (false));
				Button ("easy", toggle.gameObject, () => toggle.GameEasy (true));
				Button ("normal", toggle.gameObject, () => toggle.GameNormal (true));
				Button ("hard", toggle.gameObject, () => toggle.GameHard (true));
				// After this call, whether "resume" is offered depends only on the Resume object's
				// active state.
				resume.ActiveOrFalse (resume.gameObject);
				return;
			}
			GameObject panel = new GameObject ("Game panel"), over = new GameObject ("Game over panel");
			// Hiding the over panel also hides its children, the game over text and Again, until
			// it is activated again.
			over.SetActive (false);
			// Roll is a child of the panel, so it hides together with the panel.
			GameObject roll = new GameObject ("Roll") { parent = panel };
			New<AudioSource> ("Sound", null).gameObject.AddComponent<SoundManagerScript> ();
			Dice dice = New<SpriteRenderer> ("Your die", panel).gameObject.AddComponent<Dice> ();
			Dice2 dice2 = New<SpriteRenderer> ("Computer's die", panel).gameObject.AddComponent<Dice2> ();
			for (int n = 1; n <= 6; n++) {
				PredictionButtonScript face = New<PredictionButtonScript> ("Face " + n, panel);
				face.PredictionSide = n;
				Button ("predict " + n, face.gameObject, face.OnMouseUpAsButton);
			}
			ImagePredictionScript image = New<Image> ("Your prediction image", panel).gameObject.AddComponent<ImagePredictionScript> ();
			ImagePredictionBotScript imageBot = New<Image> ("Computer's prediction image", panel).gameObject.AddComponent<ImagePredictionBotScript> ();
			Faces (image);
			Faces (imageBot);
			image.game = roll;
			New<Text> ("Your prediction text", panel).gameObject.AddComponent<PredictionTextScript> ();
			New<Text> ("Computer's prediction text", panel).gameObject.AddComponent<ComputerPredictionTextScript> ();
			TextScript texts = New<TextScript> ("Texts", null);
			GameOver gameOver = New<GameOver> ("Game over", null);
			gameOver.StartGame = panel;
			gameOver.EndGame = over;
			New<Text> ("Game over text", over).gameObject.AddComponent<GameOverTextScript> ();
			Menu toMenu = New<Menu> ("Menu button", panel);
			// Both dice start before SetActive gets the Roll object.
			Button ("roll", roll, () => { dice.Startgame (); dice2.Startgame (); dice.SetActive (roll); });
			// The prediction texts are cleared before the scene change is asked for; the Menu
			// scene itself is built on the next frame.
			Button ("menu", toMenu.gameObject, () => { texts.ClearText (); texts.ClearTextBot (); toMenu.ChangeScene ("Menu"); });
			Button ("again", new GameObject ("Again") { parent = over }, () => {
				gameOver.StartNewGame ();
				image.ClearImage ();
				imageBot.ClearImage ();
				imageBot.ClearText ();
			});
		}
	}
