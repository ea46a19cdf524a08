/* The scenes that Unity's player would load: for each level, the objects, components and public-field wiring
 * that the game's scripts find or are given. No art: sprites, textures and sounds are blank placeholders. */
using System;
using System.Linq;
using UnityEngine;

public static class Scenes
{
	/// The UI buttons of car selection and the methods their clicks call on CarSelectionSceneScript.
	public static readonly string[][] uiClicks = {
		new[] { "Left", "Left_click" }, new[] { "Right", "Right_click" },
		new[] { "Back", "Click_back" }, new[] { "Select", "Click_select" } };

	/// A new player at the main menu.
	public static void Setup()
	{
		// Levels by index: 0 MainMenu, 1 CarSelection, 2 GameOver, 3 an unnamed one, then 4 to 23
		// for Level1 to Level20, so Level n is index n + 3.
		Engine.scenes = new[] { "MainMenu", "CarSelection", "GameOver", "" }
			.Concat(Enumerable.Range(1, 20).Select(n => "Level" + n)).ToArray();
		// Set before Load, which calls it to place the level's objects.
		Engine.sceneBuilder = Build;
		// Reset also clears the prefs, so each run starts as a new player.
		Engine.Reset();
		Engine.Load(0);
	}

	private static void Build(int level)
	{
		// Level 3 builds nothing and leaves an empty scene; every level from 4 up gets the same
		// parking layout.
		if (level == 0) {
			Menu();
		} else if (level == 1) {
			CarSelection();
		} else if (level == 2) {
			GameOver();
		} else if (level >= 4) {
			Gameplay();
		}
	}

	/// <summary>
	/// Components are added in the order given, on an object at (x, y, z).
	/// </summary>
	private static GameObject Obj(string name, float x, float y, float z, params Type[] parts)
	{
		GameObject o = new GameObject(name);
		o.transform.position = new Vector3(x, y, z);
		foreach (Type part in parts) {
			o.AddComponent(part);
		}
		return o;
	}

	/// A box that rays hit, of the given size.
	private static GameObject Box(string name, float x, float y, float size, params Type[] parts)
	{
		// Placed at z 0 and scaled size by size by 1, with a Collider added after the given
		// components.
		GameObject o = Obj(name, x, y, 0, parts);
		o.AddComponent<Collider>();
		o.transform.localScale = new Vector3(size, size, 1);
		return o;
	}

	private static GameObject Text(string name, string text)
	{
		GameObject o = Obj(name, 0, 0, 0, typeof(TextMesh));
		o.GetComponent<TextMesh>().text = text;
		return o;
	}

	/// <summary>
	/// Returns the same object, deactivated, so it can be assigned inline.
	/// </summary>
	private static GameObject Hidden(GameObject o)
	{
		o.SetActive(false);
		return o;
	}

	private static T Load<T>(string path) where T : UnityEngine.Object
	{
		return (T)Resources.Load(path, typeof(T));
	}

	private static Camera MainCamera()
	{
		GameObject o = Obj("Main Camera", 0, 0, -10, typeof(Camera));
		o.tag = "MainCamera";
		return o.GetComponent<Camera>();
	}

	/// The main menu's place: its script is not in the project; a sprite button whose click is reported.
	private static void Menu()
	{
		MainCamera();
		Obj("MainMenu", 0, 0, 0, typeof(MainMenuSceneScript));
		// global:: picks the game's Button over UnityEngine.UI.Button.
		GameObject play = Box("Play", 0, 0, 64, typeof(SpriteRenderer), typeof(global::Button));
		global::Button button = play.GetComponent<global::Button>();
		// The one sprite is both the renderer's sprite and the button's texture1.
		play.GetComponent<SpriteRenderer>().sprite = button.texture1 = Load<Sprite>("Menu/play");
		button.texture2 = Load<Sprite>("Menu/play_pressed");
		button.TouchDown_Click_Event += () => Console.WriteLine("Play clicked");
	}

	private static void CarSelection()
	{
		MainCamera();
		Obj("Background", 0, 0, 0, typeof(GUITexture), typeof(CarSelectionSceneMultiresolution)).tag = "bg1";
		CarSelectionSceneScript selection = Obj("CarSelection", 0, 0, 0, typeof(CarSelectionSceneScript)).GetComponent<CarSelectionSceneScript>();
		// Car1 and Specs1 start visible and Car2 and Specs2 hidden; the two arrays pair by index.
		selection.cars = new[] { Obj("Car1", 0, 0, 0, typeof(CarRotationScript)).transform, Hidden(Obj("Car2", 0, 0, 0, typeof(CarRotationScript))).transform };
		selection.specs = new[] { Text("Specs1", "Speed 120 km/h, engine 30").transform, Hidden(Text("Specs2", "Speed 160 km/h, engine 45")).transform };
		selection.click_sound = Load<AudioClip>("Sounds/click");
		foreach (string[] click in uiClicks) {
			Obj(click[0], 0, 0, 0, typeof(UnityEngine.UI.Button));
		}
		selection.button_left = GameObject.Find("Left").transform;
		selection.button_right = GameObject.Find("Right").transform;
		// Left starts non-interactable, so "ui Left" only prints a notice until a script makes it
		// interactable.
		selection.button_left.GetComponent<UnityEngine.UI.Button>().interactable = false;
	}

	private static void GameOver()
	{
		MainCamera();
		GameOverScript script = Obj("GameOver", 0, 0, 0, typeof(AudioSource), typeof(GameOverScript)).GetComponent<GameOverScript>();
		// The three messages wait hidden at y 100; the three buttons are hidden in a row at y
		// -150, 150 apart, from x -150 to 150.
		script.Crashed = Hidden(Obj("Crashed", 0, 100, 0));
		script.Timeup = Hidden(Obj("Timeup", 0, 100, 0));
		script.complete = Hidden(Obj("Complete", 0, 100, 0));
		script.Restart = Hidden(Box("Restart", -150, -150, 80));
		script.Mainmenu = Hidden(Box("Mainmenu", 0, -150, 80));
		script.Next = Hidden(Box("Next", 150, -150, 80));
		script.Earnings = Text("Earnings", "");
		script.time = Text("Time", "");
		script.Success = Load<AudioClip>("Sounds/win");
		script.Failed = Load<AudioClip>("Sounds/fail");
		script.click = Load<AudioClip>("Sounds/click");
	}

	/// A parking level; the controls stand before "hcamera", far from the course.
	private static void Gameplay()
	{
		// The car object is named by the "selected_car" pref, so "pref selected_car Car2" before
		// loading a level names it Car2.
		GameObject car = Obj(PlayerPrefs.GetString("selected_car"), 0, 0, 0, typeof(Rigidbody), typeof(CarController),
			typeof(Rotation), typeof(Detection1), typeof(CollisionDetection), typeof(CenterOFMass));
		car.GetComponent<Rigidbody>().mass = 1000;
		Transform[] wheels = new Transform[4];
		for (int i = 0; i < 4; i++) {
			// Traced: wheel 1 at (-1, 0, 1.5), wheel 2 at (1, 0, 1.5), wheel 3 at (-1, 0, -1.5),
			// wheel 4 at (1, 0, -1.5); the first two are the front pair.
			wheels[i] = Obj("Wheel" + (i + 1), i % 2 * 2 - 1, 0, i < 2 ? 1.5f : -1.5f, typeof(WheelCollider)).transform;
			wheels[i].parent = car.transform;
		}
		CarController controller = car.GetComponent<CarController>();
		// Both fields hold the same array, not two copies.
		controller.wheels = controller.tyre = wheels;
		controller.frdisks = new[] { wheels[0], wheels[1] };
		car.GetComponent<CenterOFMass>().WheelL = wheels[0].GetComponent<WheelCollider>();
		car.GetComponent<CenterOFMass>().WheelR = wheels[1].GetComponent<WheelCollider>();
		// Play's "crash" and "trigger" commands find this part by its tag, and "crash" reaches the
		// car as its parent.
		GameObject part = Obj("Collider", 0, 0, 0, typeof(Collider));
		part.tag = "Collider";
		part.transform.parent = car.transform;
		part.transform.localScale = new Vector3(2, 1, 4);
		GameObject inside = Hidden(Obj("InsideCamera", 0, 1, 0, typeof(Camera)));
		inside.transform.parent = car.transform;

		SmoothFollow follow = MainCamera().gameObject.AddComponent<SmoothFollow>();
		follow.target = car.transform;
		// With the SmoothFollow here the camera stands at the car's position plus (0, 11, -30).
		follow.distance = 30f;
		follow.height = 11f;
		// At x 1000 this camera and the controls below it stay far from the course; Gas and Break
		// share one place and size.
		Camera hcamera = Obj("hcamera", 1000, 0, -10, typeof(Camera)).GetComponent<Camera>();
		Box("Gas", 1000, -160, 80, typeof(SpriteRenderer));
		Box("Break", 1000, -160, 80, typeof(SpriteRenderer));
		Box("gear", 1000, -40, 60, typeof(SpriteRenderer));
		GameObject button = Box("CameraButton", 1000, 60, 60, typeof(CameraMultiResolution), typeof(Camerswitch));
		button.GetComponent<CameraMultiResolution>().hcamera = hcamera;
		button.GetComponent<CameraMultiResolution>().ScreenDistance = 60;
		Camerswitch cameras = button.GetComponent<Camerswitch>();
		cameras.Hcamera = hcamera;
		cameras.CameraButton = button;
		cameras.InsideCamera = inside.GetComponent<Camera>();

		Obj("Label", -0.5f, 0.9f, 0, typeof(GUITexture));
		Text("DisplayTime", "");
		GameObject coinHolder = Obj("CoinHolder", 0, 0, 20, typeof(Animation));
		// The coin, size 1, sits under its holder at z 20.
		GameObject coin = Box("Coin", 0, 0, 1, typeof(CoinScript));
		coin.transform.parent = coinHolder.transform;
		coin.GetComponent<CoinScript>().IsRotate = true;
		Obj("Flag", 5, 0, 30, typeof(CubeRotate));
		// Box places it at z 0; it is then moved to z 40.
		Box("Wall", 0, 0, 10).transform.position = new Vector3(0, 0, 40);

		GamePlayScript gamePlay = Obj("GamePlay", 0, 0, 0, typeof(GamePlayScript)).GetComponent<GamePlayScript>();
		gamePlay.Lifebar = Text("Lifebar", "");
		gamePlay.loading = Hidden(Obj("Loading", 100, 0, 0));
		gamePlay.LabelMoney = Hidden(Obj("LabelMoney", 0, 0, 0));
		gamePlay.LabelMoney.transform.localScale = new Vector3(0.5f, 0.5f, 0.5f);
	}
}
