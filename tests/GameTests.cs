/* The game driven as the start drives it: the example's scenes and commands on the engine stand-in. */
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Drives the game through Play.Run text commands that press the mouse or touch, send keys, set
/// prefs, load scenes and step frames, then reads objects and prefs to check each behaviour. Tests
/// run one at a time, since they share static state such as Time, PlayerPrefs and GamePlayScript's
/// fields.
/// </summary>
public class GameTests
{
	/// <summary>
	/// xUnit builds a new instance for each test, so this setup and the Car1 choice run before
	/// every test.
	/// </summary>
	public GameTests()
	{
		Scenes.Setup();
		Run("pref selected_car Car1");
	}

	private static void Run(params string[] lines)
	{
		foreach (string line in lines) {
			Play.Run(line);
		}
	}

	/// <summary>
	/// First throws when no object has the name, so a missing object fails the test at once; among
	/// duplicates the earliest wins.
	/// </summary>
	private static GameObject Obj(string name)
	{
		return Engine.objects.First(o => o.name == name);
	}

	private static T Get<T>(string name) where T : Component
	{
		return Obj(name).GetComponent<T>();
	}

	private static float Torque(string wheel = "Wheel3")
	{
		return Get<WheelCollider>(wheel).motorTorque;
	}

	/// <summary>
	/// Presses and releases at one point: GUI buttons react to the press and sprite buttons count
	/// the release, so one Click serves both.
	/// </summary>
	private static void Click(float x, float y)
	{
		Run("mouse down " + x + " " + y, "mouse up " + x + " " + y);
	}

	/// Loads the level and plays its intro.
	private static void StartLevel(int level = 4)
	{
		Run("load " + level, "frames 55");
	}

	[Fact]
	public void StartingALevelSlidesTheLabelInAndTurnsTheControlsOnAfterTheIntro()
	{
		// The gas is held from the first frame, yet the torque stays 0 during the intro, while the
		// lifebar already shows 3.
		Run("load 4", "mouse down 730 80");
		Assert.Equal(0, Torque());
		Assert.Equal("3", Get<TextMesh>("Lifebar").text);
		Assert.NotNull(Get<GameTimer>("GameTimer(Clone)"));
		// After the 55 intro frames and a fresh press, the label sits at x 0.25, the car1 sound
		// has played and the rear wheel gets 18.
		Run("mouse up 730 80", "frames 55", "mouse down 730 80");
		Assert.Equal(0.25f, Obj("Label").transform.position.x, 3);
		Assert.Equal("Sounds/car1", Get<AudioSource>("GamePlay").lastOneShot.name);
		Assert.Equal(18, Torque());
	}

	[Fact]
	public void GasBreakAndGearSetTheWheelTorquesFromTheEnginePower()
	{
		// With the engine pref at 40 the rear wheels get 24 instead of the default 18, and the
		// front wheels get nothing.
		Run("pref engine 40");
		StartLevel();
		Run("mouse down 730 80");
		Assert.All(new[] { "Wheel1", "Wheel2" }, w => Assert.Equal(0, Torque(w)));
		Assert.All(new[] { "Wheel3", "Wheel4" }, w => Assert.Equal(24, Torque(w)));
		Run("mouse up 730 80");
		// Clicking 720,200 switches gear, so the same press now gives -24; the break at 620,80
		// sets brake torque 100 and clears motor torque.
		Click(720, 200);
		Run("mouse down 730 80");
		Assert.Equal(-24, Torque("Wheel4"));
		Run("mouse up 730 80", "mouse down 620 80");
		Assert.Equal(100, Get<WheelCollider>("Wheel3").brakeTorque);
		Assert.Equal(0, Torque("Wheel3"));
	}

	[Fact]
	public void FourWheelDriveAlsoDrivesTheFrontWheelsAndTheBreakTakesTheirTorque()
	{
		// With four-wheel drive the front wheels get 18 too, and the break drops them to 0.
		Run("pref fourwheeldrive 1");
		StartLevel();
		Run("mouse down 730 80");
		Assert.Equal(18, Torque("Wheel1"));
		Run("mouse up 400 400", "mouse down 620 80");
		Assert.Equal(0, Torque("Wheel1"));
	}

	[Fact]
	public void TheTouchPathDrivesOnAndroid()
	{
		// On android a touch held on the gas gives 18, and one frame after it ends the torque is
		// 0.
		Run("platform android");
		StartLevel();
		Run("touch began 730 80", "touch moved 730 80");
		Assert.Equal(18, Torque());
		Run("touch ended 730 80", "frames 1");
		Assert.Equal(0, Torque());
	}

	[Fact]
	public void PauseStopsTimeAndTheCarAndTheDialogResumesRestartsOrLeaves()
	{
		StartLevel();
		// Pausing stops time, brakes the front wheels with 800 and pauses the timer and the car's
		// rotation; 400,300 resumes.
		Click(740, 440);
		Assert.True(GamePlayScript.isGamePaused);
		Assert.Equal(0, Time.timeScale);
		Assert.Equal(800, Get<WheelCollider>("Wheel1").brakeTorque);
		Assert.True(Get<GameTimer>("GameTimer(Clone)").isPaused);
		Assert.True(Get<Rotation>("Car1").isPaused);
		Click(400, 300);
		Assert.False(GamePlayScript.isGamePaused);
		Assert.Equal(1, Time.timeScale);
		Assert.False(Get<Rotation>("Car1").isPaused);

		// Escape pauses as well; 400,220 restarts level 4, and a timeSinceLevelLoad of 0.04 shows
		// that it was just reloaded.
		Run("key escape");
		Assert.True(GamePlayScript.isGamePaused);
		Click(400, 220);
		Assert.Equal(4, Application.loadedLevel);
		Assert.Equal(0.04f, Time.timeSinceLevelLoad, 3);

		// 400,140 leaves for level 0 and puts the time scale back to 1, although the game was
		// paused.
		Run("frames 55", "key escape");
		Click(400, 140);
		Assert.Equal(0, Application.loadedLevel);
		Assert.Equal(1, Time.timeScale);
	}

	[Fact]
	public void ThreeCrashesOnLevel4EndInTheCrashedGameOver()
	{
		StartLevel();
		// Two crashes take the lifebar from 3 to 1; the third loads GameOver with Crashed shown.
		Run("crash Wall", "crash Wall");
		Assert.Equal("1", Get<TextMesh>("Lifebar").text);
		Run("crash Wall");
		Assert.Equal("GameOver", Application.loadedLevelName);
		Assert.True(Obj("Crashed").activeSelf);
		Assert.False(Obj("Complete").activeSelf);
	}

	[Fact]
	public void TheLastLevelAlsoTakesALifeOnACrash()
	{
		StartLevel(23);
		Run("crash Wall");
		Assert.Equal(2, GamePlayScript.life);
	}

	[Fact]
	public void CompletingALevelStoresTheTimeAndCashAndShowsComplete()
	{
		StartLevel();
		// Argument 1 is completion: earnings of 500, a time of "1 sec", and NextLevel stored as
		// the level just played, 4.
		Run("send GamePlay SetGameOverWithCrash 1");
		Assert.Equal("GameOver", Application.loadedLevelName);
		Assert.True(Obj("Complete").activeSelf);
		Assert.Equal("500", Get<TextMesh>("Earnings").text);
		Assert.Equal("1 sec", Get<TextMesh>("Time").text);
		Assert.Equal(4, PlayerPrefs.GetInt("NextLevel"));
	}

	[Fact]
	public void LaterCompletionsAdd500AndOnlyAndroidUnlocksTheNextLevel()
	{
		// 700 plus the 500 reward gives 1200; levels stays at 1 off android and becomes 2 after an
		// android completion.
		Run("pref cashlevel 700");
		StartLevel();
		Run("send GamePlay SetGameOverWithCrash 1");
		Assert.Equal(1200, PlayerPrefs.GetInt("cashlevel"));
		Assert.Equal(1, PlayerPrefs.GetInt("levels", 1));
		Run("platform android");
		StartLevel();
		Run("send GamePlay SetGameOverWithCrash 1");
		Assert.Equal(2, PlayerPrefs.GetInt("levels"));
	}

	[Fact]
	public void TimeUpShowsTimeUp()
	{
		StartLevel();
		Run("send GamePlay SetGameOverWithCrash 2");
		Assert.True(Obj("Timeup").activeSelf);
		Assert.Equal(3, PlayerPrefs.GetInt("LevelcompleteMode"));
	}

	[Fact]
	public void TheMoneyPenaltyTakes500OnlyAbove500()
	{
		// 700 loses 500, leaving 200, and the label is hidden again within 60 frames; at exactly
		// 500 nothing is taken and no label shows.
		Run("pref cashlevel 700");
		StartLevel();
		Run("send GamePlay DetectionMoney");
		Assert.True(Obj("LabelMoney").activeSelf);
		Assert.Equal(200, PlayerPrefs.GetInt("cashlevel"));
		Run("frames 60");
		Assert.False(Obj("LabelMoney").activeSelf);

		Run("pref cashlevel 500");
		StartLevel();
		Run("send GamePlay DetectionMoney");
		Assert.False(Obj("LabelMoney").activeSelf);
		Assert.Equal(500, PlayerPrefs.GetInt("cashlevel"));
	}

	[Fact]
	public void TheGameOverButtonsLoadTheLevels()
	{
		// With NextLevel at 5, the button at 550,90 loads 6, the one at 250,90 loads 5 and the one
		// at 400,90 loads the menu, 0.
		Run("pref LevelcompleteMode 1", "pref NextLevel 5", "pref cashlevel 1500", "pref time 12_sec", "load GameOver");
		Assert.Equal("1500", Get<TextMesh>("Earnings").text);
		Assert.Equal("12_sec", Get<TextMesh>("Time").text);
		Click(550, 90);
		Assert.Equal(6, Application.loadedLevel);
		Run("load GameOver");
		Click(250, 90);
		Assert.Equal(5, Application.loadedLevel);
		Run("load GameOver");
		Click(400, 90);
		Assert.Equal(0, Application.loadedLevel);
	}

	[Fact]
	public void NextIsOnlyShownBelowLevel8()
	{
		// With NextLevel at 8, Next is hidden and a click on its spot loads level 2.
		Run("pref LevelcompleteMode 1", "pref NextLevel 8", "load GameOver");
		Assert.False(Obj("Next").activeSelf);
		Click(550, 90);
		Assert.Equal(2, Application.loadedLevel);
	}

	[Fact]
	public void CarSelectionBrowsesTheCarsAndStoresTheChosenOne()
	{
		Run("load 1");
		Assert.Equal(new Rect(-400, -240, 800, 480), Get<GUITexture>("Background").pixelInset);
		Assert.NotEqual(Quaternion.identity, Obj("Car1").transform.localRotation);
		// Left then Right ends on Car2 with Right disabled; Select stores Car2 and loads the level
		// named by the level pref, 5.
		Run("ui Left", "ui Right");
		Assert.True(Obj("Car2").activeSelf && Obj("Specs2").activeSelf);
		Assert.False(Obj("Car1").activeSelf || Obj("Specs1").activeSelf);
		Assert.False(Get<UnityEngine.UI.Button>("Right").interactable);
		Run("pref level 5", "ui Select");
		Assert.Equal("Car2", PlayerPrefs.GetString("selected_car"));
		Assert.Equal(5, Application.loadedLevel);
		Run("load 1", "ui Back");
		Assert.Equal(0, Application.loadedLevel);
	}

	[Fact]
	public void TheCameraButtonCyclesTheViews()
	{
		StartLevel();
		SmoothFollow follow = Get<SmoothFollow>("Main Camera");
		// Each press moves to the next view: distance 40, height 25, the inside camera, then back
		// to distance 30.
		Click(740, 300);
		Assert.Equal(40, follow.distance);
		Click(740, 300);
		Assert.Equal(25, follow.height);
		Click(740, 300);
		Assert.True(Obj("InsideCamera").activeSelf);
		Click(740, 300);
		Assert.False(Obj("InsideCamera").activeSelf);
		Assert.Equal(30, follow.distance);
	}

	[Fact]
	public void ACollectedCoinShrinksAwayAndAnUncollectedOneIsHiddenByItsTimer()
	{
		StartLevel();
		// The holder plays the collision animation; 120 frames later the coin is hidden but its
		// holder is not.
		Run("trigger Coin");
		Assert.Equal("CoinCollisionAnimation", Get<Animation>("CoinHolder").playing);
		Run("frames 120");
		Assert.False(Obj("Coin").activeSelf);
		Assert.True(Obj("CoinHolder").activeSelf);

		// Left untouched, the coin still shows after 400 frames, and by 500 its timer has hidden
		// the holder and marked the coin.
		StartLevel();
		Assert.True(Obj("Timer(Clone)").activeSelf);
		Run("frames 400");
		Assert.True(Obj("Coin").activeSelf);
		Run("frames 100");
		Assert.False(Obj("CoinHolder").activeSelf);
		Assert.True(Get<CoinScript>("Coin").isDestroyMe);
	}

	[Fact]
	public void TheSpriteButtonSwapsSpritesAndClicksUnlessTheMenuDisablesButtons()
	{
		int clicks = 0;
		// global:: names the sprite Button in the global namespace, apart from
		// UnityEngine.UI.Button.
		Get<global::Button>("Play").TouchDown_Click_Event += () => clicks++;
		Run("mouse down 400 240");
		Assert.Equal("Menu/play_pressed", Get<SpriteRenderer>("Play").sprite.name);
		Run("mouse up 400 240");
		Assert.Equal("Menu/play", Get<SpriteRenderer>("Play").sprite.name);
		Assert.Equal(1, clicks);

		// The flag is static, so it is cleared before the assertion, which keeps later tests
		// unaffected; the click made meanwhile is not counted.
		MainMenuSceneScript.disableButtons = true;
		Click(400, 240);
		MainMenuSceneScript.disableButtons = false;
		Assert.Equal(1, clicks);
	}

	[Fact]
	public void ScreenPlacementFitsTheControlsFlagAndCentreOfMass()
	{
		Run("load 4");
		Assert.Equal(740, Get<Camera>("hcamera").WorldToScreenPoint(Obj("CameraButton").transform.position).x);
		Assert.Equal(-0.9f, Get<Rigidbody>("Car1").centerOfMass.y);
		Run("send Flag SetcameraFlag");
		Assert.Equal(Quaternion.Euler(0, 180, 0), Obj("Flag").transform.localRotation);
	}

	[Fact]
	public void InterstitialAdsAreRequestedOnGameOverAndOnIPhoneCarSelection()
	{
		// The ad counter outlives tests, so only its rise is checked: one for iPhone car selection
		// and one for each GameOver button.
		int before = AdmobAd.Instance().interstitialRequests;
		Run("platform iphone", "load 1");
		Assert.Equal(before + 1, AdmobAd.Instance().interstitialRequests);
		Run("pref LevelcompleteMode 1", "pref NextLevel 5", "load GameOver");
		Click(250, 90);
		Run("load GameOver");
		Click(550, 90);
		Assert.Equal(before + 3, AdmobAd.Instance().interstitialRequests);
	}

	[Fact]
	public void TheElapsedTimeLeavesOutPausedTime()
	{
		StartLevel();
		// The timer reads 3 after the intro and 100 frames, the 150 paused frames adding nothing,
		// and 4 after 50 more.
		GameTimer timer = Get<GameTimer>("GameTimer(Clone)");
		Run("frames 100");
		timer.Pause();
		Run("frames 150");
		Assert.Equal(3, timer.GetElapsedTime());
		timer.Resume();
		Run("frames 50");
		Assert.Equal(4, timer.GetElapsedTime());
	}
}
