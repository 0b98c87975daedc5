using System;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// The engine stand-in's state is static, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each test starts the game as the player does, with its own saved prefs.
public class GameTests
{
	/// <summary>
	/// GetTempFileName creates the file empty, so the first prefs read finds no lines and every key
	/// falls back to its default; xUnit builds a new instance for each test, so each test gets its
	/// own file.
	/// </summary>
	readonly string prefs = Path.GetTempFileName();

	/// <summary>
	/// Boot clears the engine's objects, invokes, keys and time scale, reopens the prefs and runs
	/// two frames, so each test starts on the menu with Start already called.
	/// </summary>
	public GameTests() { Game.Boot(prefs); }

	static GUIManager Gui { get { return GUIManager.Instance; } }
	static GameManager.MainStates State { get { return GameManager.Instance.mainstate; } }

	static void Play(params string[] lines)
	{
		foreach (var line in lines)
			Game.Do(line);
	}

	static string Printed(params string[] lines)
	{
		var output = new StringWriter();
		var console = Console.Out;
		Console.SetOut(output);
		// Console.Out is restored in finally so that a line that throws does not leave later
		// output redirected.
		try { Play(lines); } finally { Console.SetOut(console); }
		return output.ToString();
	}

	static void WinMission()
	{
		// The four seconds give the van time to bring out its enemy, which the van test sees after
		// about 3.5 seconds; shooting all three enemies takes enemiesNum from 3 to 0, and
		// GunHanddle then calls MissionComplete.
		Play("wait 4", "aim enemy1", "onShoot", "aim enemy2", "onShoot", "aim van-enemy", "onShoot");
	}

	[Fact]
	public void ScreensFollowTheState()
	{
		Assert.True(Gui.mainMenuObj.activeSelf);
		Play("OnPlayInMenu");
		Assert.Equal(GameManager.MainStates.MISSIONSELECTION, State);
		Assert.True(Gui.missionselectionObj.activeSelf);
		Assert.False(Gui.mainMenuObj.activeSelf);
		Assert.False(Gui.lockedTextures[0].activeSelf);
		// With empty prefs only mission 1 is unlocked, so lock 1 stays shown and lock 0 is hidden.
		Assert.True(Gui.lockedTextures[1].activeSelf);
		Play("BackTOMenu");
		Assert.True(Gui.mainMenuObj.activeSelf);
		Assert.False(Gui.missionselectionObj.activeSelf);
		Play("StartLevel");
		Assert.Equal(GameManager.MainStates.GAME, State);
		Assert.True(Gui.gameHUDObj.activeSelf);
		Assert.False(Gui.mainMenuObj.activeSelf);
	}

	[Fact]
	public void BackKeyGoesBackToTheMenu()
	{
		Play("Escape");
		Assert.Equal(GameManager.MainStates.QUIT, State);
		Assert.True(Gui.quitObj.activeSelf);
		Play("Escape");
		Assert.Equal(GameManager.MainStates.MENU, State);
		Assert.False(Gui.quitObj.activeSelf);
		Play("OnOptions", "Escape");
		Assert.Equal(GameManager.MainStates.MENU, State);
		Play("OnPlayInMenu", "Escape");
		Assert.Equal(GameManager.MainStates.MENU, State);
		Assert.True(Gui.mainMenuObj.activeSelf);
		Assert.False(Gui.missionselectionObj.activeSelf);
	}

	[Fact]
	public void ArrowsPageTheMissionList()
	{
		Play("OnPlayInMenu", "rightArrowCLick");
		Assert.True(Gui.Second5Missions.activeSelf);
		Assert.False(Gui.First5Missions.activeSelf);
		Play("leftArrowCLick", "OnList");
		Assert.True(Gui.First5Missions.activeSelf);
		Assert.False(Gui.Second5Missions.activeSelf);
		Assert.True(Gui.MenuDropDown.activeSelf);
	}

	[Fact]
	public void BriefingIsTypedOneCharacterPerTenthOfASecond()
	{
		// "Mission2" gives n = 2, and lockedTextures[1] is shown, so Game.Do swallows the click
		// and no briefing opens.
		Play("OnPlayInMenu", "Mission2");
		Assert.False(Gui.instructions.activeSelf);
		Play("Mission1", "wait 1.5");
		Assert.True(Gui.instructions.activeSelf);
		// Boot puts mission k at scene index k + 2, so mission 1 is scene 3.
		Assert.Equal(3, Gui.levelToLoad);
		int typed = Gui.msgOut.Length;
		Assert.True(typed > 0);
		Play("wait 1");
		// The 20 frames of "wait 1" cover exactly one second, which at one character per tenth of
		// a second is ten more characters.
		Assert.Equal(Gui.msg.Substring(0, typed + 10), Gui.msgOut);
		Assert.Equal(Gui.msgOut, Gui.Instructiontext.text);
		Assert.True(SoundManager.Instance.s1[5].isPlaying);
		// Backing out and opening a briefing again types it from its start.
		Play("Escape", "OnPlayInMenu", "Mission1", "wait 1.5");
		Assert.StartsWith(Gui.msg.Substring(0, 10), Gui.msgOut);
	}

	[Fact]
	public void InstructionsOffStartsThePickedMission()
	{
		Play("OnPlayInMenu", "Mission1", "InstructionsOff");
		Assert.Equal(3, Application.loadedLevel);
		Assert.Equal(GameManager.MainStates.GAME, State);
		Assert.Equal(1, Gui.CurrentLevel);
		Assert.False(Gui.LoadingImg.activeSelf);
		Assert.True(Gui.gameHUDObj.activeSelf);
		Assert.True(SoundManager.Instance.m1[1].isPlaying);
		Play("OnQuitInGame", "OnPlayBtn");
		Assert.Equal(3, Application.loadedLevel);
		Assert.Equal(GameManager.MainStates.GAME, State);
	}

	[Fact]
	public void CountdownEndsTheGameOnceWithTimeOver()
	{
		Play("OnPlayBtn", "wait 5");
		// GetTimeString formats 114 seconds as 01:54: 114 / 60 = 1 and 114 % 60 = 54.
		Assert.Equal("01:54", Gui.TimeRemianing.text);
		string printed = Printed("wait 200");
		Assert.Equal(GameManager.MainStates.GAMEOVER, State);
		Assert.True(Gui.TimeOverMsg.activeSelf);
		Assert.False(Gui.ShotCrowd.activeSelf);
		// Splitting on newlines checks that the ad was asked for in exactly one printed line over
		// the whole 200 seconds.
		Assert.Single(printed.Split('\n'), l => l.StartsWith("ad asked"));
	}

	[Fact]
	public void ShootingEveryEnemyCompletesTheMission()
	{
		Play("OnPlayBtn", "aim enemy1", "onShoot");
		Assert.False(Engine.objects.First(o => o.name == "enemy1").activeSelf);
		Assert.Equal(2, levelManager.Instance.enemiesNum);
		Play("aim enemy2", "onShoot", "wait 4", "aim van-enemy", "onShoot");
		Assert.Equal(GameManager.MainStates.MISSIONCOMPLETE, State);
		Assert.True(Gui.MissioncompleteObj.activeSelf);
		// In the stub, Frame multiplies deltaTime by timeScale, so at 0 the engine time stops and
		// pending Invoke calls never come due.
		Assert.Equal(0f, Time.timeScale);
	}

	[Fact]
	public void GunSwitchShowsTheNextGunAndWraps()
	{
		Play("OnPlayBtn", "GunSwitch");
		var guns = GunHanddle.instance.guns;
		Assert.True(guns[1].activeSelf);
		Assert.False(guns[0].activeSelf);
		Play("GunSwitch");
		Assert.True(guns[0].activeSelf);
		Assert.False(guns[1].activeSelf);
	}

	[Fact]
	public void ZoomFollowsTheSliderAfterHalfASecondAndResetsOnComplete()
	{
		Play("OnPlayBtn", "ZoomManagerOn");
		Assert.True(Gui.zoomManager.activeSelf);
		var slider = zoommanager.Instance.Slider.GetComponent<Scrollbar>();
		var view = GunHanddle.instance.GetComponent<Camera>();
		slider.value = 1;
		Play("wait 0.1");
		// Two frames after the click the view is still 60; zoommanager's Update changes nothing
		// until GetPlayer has found the camera.
		Assert.Equal(60f, view.fieldOfView);
		Play("wait 0.5");
		// With the slider at 1 the view is 60 - (60 - 10) × 1 = 10.
		Assert.Equal(10f, view.fieldOfView);
		WinMission();
		Assert.Equal(0f, slider.value);
		// The slider back at 0 gives 60 - 50 × 0 = 60.
		Assert.Equal(60f, view.fieldOfView);
	}

	[Fact]
	public void PauseFreezesTheGameUntilResume()
	{
		Play("OnPlayBtn", "OnPause");
		float seconds = levelManager.Instance.Seconds;
		Play("wait 5");
		Assert.Equal(GameManager.MainStates.PAUSE, State);
		Assert.True(Gui.pauseObj.activeSelf);
		// Five seconds of waiting under a zero time scale add no scaled time, so the countdown
		// holds still.
		Assert.Equal(seconds, levelManager.Instance.Seconds);
		Assert.False(SoundManager.Instance.m1[1].isPlaying);
		Play("OnResume");
		Assert.Equal(GameManager.MainStates.GAME, State);
		Assert.True(SoundManager.Instance.m1[1].isPlaying);
		Assert.True(levelManager.Instance.Seconds < seconds);
		Play("Escape");
		Assert.Equal(GameManager.MainStates.PAUSE, State);
		Assert.Equal(0f, Time.timeScale);
	}

	[Fact]
	public void ShotCivilianEndsTheGameAndRestartReloadsTheMission()
	{
		Play("OnPlayBtn", "wait 3", "aim civilian", "onShoot");
		Assert.Equal(GameManager.MainStates.GAMEOVER, State);
		Assert.True(Gui.ShotCrowd.activeSelf);
		Assert.False(Gui.TimeOverMsg.activeSelf);
		Play("OnRestart");
		Assert.Equal(3, Application.loadedLevel);
		Assert.Equal(GameManager.MainStates.GAME, State);
		// The restart builds the mission anew, with Seconds set to 120 and enemiesNum to 3.
		Assert.True(levelManager.Instance.Seconds > 119);
		Assert.Equal(3, levelManager.Instance.enemiesNum);
	}

	[Fact]
	public void WinningTheHighestMissionUnlocksTheNextAcrossRuns()
	{
		Play("OnPlayBtn");
		WinMission();
		// UnlockedLevels starts at its default of 1; winning the highest unlocked mission raises
		// it to 2.
		Assert.Equal(2, PlayerPrefs.GetInt("UnlockedLevels", 1));
		Play("NextMission", "wait 2");
		Assert.Equal(GameManager.MainStates.MISSIONSELECTION, State);
		Assert.Equal(4, Gui.levelToLoad);
		Assert.StartsWith(Gui.msgOut, Gui.msg);
		Play("OnQuit");
		// OnQuit saves the prefs file; booting again reopens and rereads it, as a new run would.
		Game.Boot(prefs);
		Play("OnPlayInMenu");
		Assert.False(Gui.lockedTextures[1].activeSelf);
		// Winning mission 1 again unlocks nothing more.
		Play("OnPlayBtn");
		WinMission();
		Assert.Equal(2, PlayerPrefs.GetInt("UnlockedLevels", 1));
	}

	[Fact]
	public void NextMissionAfterTheLastGoesBackToTheMenu()
	{
		// GameManager is kept across loads, so setting GAME first makes scene 12, mission 10, open
		// in play; the load itself happens at the end of the next frame.
		GameManager.Instance.mainstate = GameManager.MainStates.GAME;
		Application.LoadLevel(12);
		Play("wait 0.1");
		WinMission();
		Play("NextMission");
		Assert.Equal(2, Application.loadedLevel);
		Assert.Equal(GameManager.MainStates.MENU, State);
		Assert.True(Gui.mainMenuObj.activeSelf);
	}

	[Fact]
	public void OptionsShowAndSaveTheControls()
	{
		Play("OnOptions");
		Assert.Equal(GameManager.MainStates.OPTIONS, State);
		Assert.True(Gui.TouchButton.activeSelf);
		Assert.False(Gui.TiltButton.activeSelf);
		Play("OnTilt");
		// OnTilt has already written the file, before any quit.
		Assert.Contains("Controls=0", File.ReadAllText(prefs));
		Play("BackTOMenu", "OnOptions");
		Assert.True(Gui.TiltButton.activeSelf);
		Assert.False(Gui.TouchButton.activeSelf);
		Play("OnTOuch", "BackinGame");
		Assert.Equal(1, PlayerPrefs.GetInt("Controls", 0));
		Assert.Equal(GameManager.MainStates.GAME, State);
	}

	[Fact]
	public void QuitInGameLoadsTheMenuAndQuitSaves()
	{
		Play("OnPlayBtn", "OnQuitInGame");
		Assert.Equal(2, Application.loadedLevel);
		Assert.Equal(GameManager.MainStates.MENU, State);
		SoundManager.Instance.m1[0].Stop();
		Play("soundoninquit");
		Assert.True(SoundManager.Instance.m1[0].isPlaying);
		Play("OnQuit");
		// OnQuit ends in Application.Quit, which saves the prefs and sets Engine.quit.
		Assert.True(Engine.quit);
		Assert.Contains("Kits=2", File.ReadAllText(prefs));
	}

	[Fact]
	public void MoreAppsOpensTheStoreAndShareHandsOnTheLink()
	{
		// The stub's Application.OpenURL prints "open " and its URL, and SocialNetworks.ShareURL
		// prints "share: ".
		string printed = Printed("MoreApps", "share");
		Assert.Contains("open https://", printed);
		Assert.Contains("share: ", printed);
	}

	[Fact]
	public void LoadingImageHidesAfterTheMenuStarts()
	{
		Assert.True(Gui.LoadingImg.activeSelf);
		Play("wait 1");
		Assert.False(Gui.LoadingImg.activeSelf);
	}

	static Movement Vehicle(string name)
	{
		// First throws if no object has that name, which fails the test.
		return Engine.objects.First(o => o.name == name).GetComponent<Movement>();
	}

	[Fact]
	public void VanStopsAtItsPointAndBringsTheEnemyThere()
	{
		Play("OnPlayBtn", "wait 2");
		var van = Vehicle("van").transform;
		var stop = van.position;
		// The van starts at (30, 0, 35), and its point a is (12, 0, 35).
		Assert.True(Math.Abs(stop.x - 12) <= 1);
		Assert.False(levelManager.Instance.Enem.activeSelf);
		Play("wait 1.5");
		Assert.True(levelManager.Instance.Enem.activeSelf);
		Assert.Equal(stop, levelManager.Instance.Enem.transform.position);
		Assert.Equal(stop, van.position);
	}

	[Fact]
	public void CarDrivesThroughItsPointsAndStopsAtD()
	{
		// From its start at (-30, 0, 40) through a (-20, 40), b (20, 40), c (20, 60) to d (-20,
		// 60), the car's route is 10 + 40 + 20 + 40 = 110 units, at speed 10.
		Play("OnPlayBtn", "wait 12");
		var car = Vehicle("car");
		var at = car.transform.position;
		Assert.True((at - car.pointd.transform.position).magnitude <= 1.5f);
		Play("wait 2");
		Assert.Equal(at, car.transform.position);
	}

	[Fact]
	public void FoxyWaitsFiveSecondsAtA()
	{
		Play("OnPlayBtn");
		var car = Vehicle("car");
		car.Foxy = true;
		Play("wait 1.5");
		var at = car.transform.position;
		Assert.True(car.StopTyre);
		Play("wait 4");
		Assert.Equal(at, car.transform.position);
		Play("wait 1");
		Assert.False(car.StopTyre);
		// From a the car heads for b at x 20, so x grows once it moves again.
		Assert.True(car.transform.position.x > at.x);
	}

	[Fact]
	public void ShotCarGoesOutOfControlAndStops()
	{
		// The car has a sphere collider of radius 1.5 and neither tag, so GunHanddle's shot falls
		// through to CarOutofControl.
		Play("OnPlayBtn", "wait 2", "aim car", "onShoot");
		var car = Vehicle("car");
		var at = car.transform.position;
		Play("wait 2");
		Assert.Equal(0f, car.speed);
		Assert.Equal(at, car.transform.position);
		Assert.Equal(GameManager.MainStates.GAME, State);
	}

	[Fact]
	public void SirenSpinsAndBlinksEachFrame()
	{
		Play("OnPlayBtn");
		var siren = Engine.objects.First(o => o.name == "siren");
		var light = siren.GetComponent<Light>();
		var forward = siren.transform.forward;
		float before = light.intensity;
		Play("wait 0.05");
		// Each "wait 0.05" is one frame, and the intensity is expected to flip between before and
		// 8 - before on every frame.
		Assert.Equal(8 - before, light.intensity);
		Play("wait 0.05");
		Assert.Equal(before, light.intensity);
		Assert.NotEqual(forward, siren.transform.forward);
	}
}
