// The start: plays Unity's part for the game's scripts. It registers the scenes and builds them in
// code when they load, runs the frames, and turns each typed line into what a player does.
using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

public static class Game
{
	public const float FrameTime = 0.05f;

	public static void Main()
	{
		Boot("playerprefs.txt");
		Show();
		for (string line; !Engine.quit && (line = Console.ReadLine()) != null;) {
			Do(line.Trim());
			Show();
		}
		Application.Quit();
	}

	// Starts the game as the player does: the game manager, then the menu scene at index 2.
	public static void Boot(string prefsFile)
	{
		Engine.Reset(prefsFile);
		Engine.scenes[2] = ("main menui", Menu);
		for (int i = 3; i <= 12; i++)
			Engine.scenes[i] = ("mission " + (i - 2), Mission);
		new GameObject("GameManager").AddComponent<GameManager>();
		Application.LoadLevel(2);
		Engine.Frame(0);
		Engine.Frame(FrameTime);
	}

	// Clicks the button of a GUIManager method, presses Escape, waits or aims.
	public static void Do(string line)
	{
		var words = line.Split(' ', 2);
		var gui = GUIManager.Instance;
		var method = typeof(GUIManager).GetMethod(line, BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly);
		if (words[0] == "wait" && words.Length == 2) {
			for (int n = (int)Math.Round(float.Parse(words[1], CultureInfo.InvariantCulture) / FrameTime); n > 0; n--)
				Engine.Frame(FrameTime);
			return;
		}
		if (words[0] == "aim" && words.Length == 2) {
			var target = Engine.objects.FirstOrDefault(o => o.name == words[1]);
			var player = GunHanddle.instance.transform;
			if (target == null) { Console.WriteLine("nothing named " + words[1]); return; }
			player.forward = target.transform.position - player.position;
			Console.WriteLine(target.name + " at " + target.transform.position);
		} else if (line == "Escape") {
			Engine.keys.Add(KeyCode.Escape);
		} else if (method == null || method.GetParameters().Length > 0) {
			Console.WriteLine("no button " + line);
			return;
		} else if (!(line.StartsWith("Mission") && int.TryParse(line.Substring(7), out int n) && gui.lockedTextures[n - 1].activeSelf)) {
			// A shown lock overlay takes the click of its mission's button.
			method.Invoke(gui, null);
		}
		Engine.Frame(FrameTime);
		Engine.Frame(FrameTime);
	}

	// The state, the panels shown, the time left and the music, then the briefing typed so far.
	public static void Show()
	{
		var gui = GUIManager.Instance;
		var list = new[] { gui.First5Missions, gui.Second5Missions }.Concat(gui.lockedTextures);
		var shown = typeof(GUIManager).GetFields().Where(f => f.FieldType == typeof(GameObject))
			.Select(f => (GameObject)f.GetValue(gui)).Concat(gui.lockedTextures)
			.Where(o => o.activeSelf && (gui.missionselectionObj.activeSelf || !list.Contains(o)));
		Console.WriteLine("[" + GameManager.Instance.mainstate + "] shown: " + string.Join(" ", shown.Select(o => o.name))
			+ (gui.TimeRemianing.text == null ? "" : " | time " + gui.TimeRemianing.text)
			+ " | music: " + string.Join(" ", SoundManager.Instance.m1.Where(m => m.isPlaying).Select(m => m.gameObject.name)));
		if (gui.instructions.activeSelf)
			Console.WriteLine("briefing: " + gui.msgOut);
	}

	static GameObject Panel(string name, bool shown)
	{
		var panel = new GameObject(name);
		panel.SetActive(shown);
		return panel;
	}

	static AudioSource[] Sources(params string[] names)
	{
		return names.Select(n => new GameObject(n).AddComponent<AudioSource>()).ToArray();
	}

	// What every scene holds: the screens and the sounds.
	static GUIManager Screens()
	{
		var gui = new GameObject("GUIManager").AddComponent<GUIManager>();
		foreach (var f in typeof(GUIManager).GetFields()) {
			if (f.FieldType == typeof(GameObject))
				f.SetValue(gui, Panel(f.Name, f.Name == "LoadingImg" || f.Name == "First5Missions"));
			else if (f.FieldType == typeof(Text))
				f.SetValue(gui, new GameObject(f.Name).AddComponent<Text>());
			else if (f.FieldType == typeof(string))
				f.SetValue(gui, "");
		}
		gui.lockedTextures = Enumerable.Range(1, 10).Select(n => Panel("lock" + n, true)).ToArray();
		var sound = new GameObject("SoundManager").AddComponent<SoundManager>();
		sound.m1 = Sources("menu-music", "game-music");
		sound.s1 = Sources("click", "effect1", "effect2", "effect3", "effect4", "typing");
		return gui;
	}

	static void Menu()
	{
		Screens();
		// The menu music plays on awake.
		SoundManager.Instance.m1[0].Play();
		new GameObject("loading").AddComponent<loadingofffff>();
	}

	// One layout serves every mission: the player; in front of it two enemies and a civilian; behind
	// them a van that brings the level's third enemy, a car driving a round, and a siren light.
	static void Mission()
	{
		var gui = Screens();
		var level = new GameObject("levelManager").AddComponent<levelManager>();
		level.Seconds = 120;
		level.enemiesNum = 3;
		new GameObject("ScoreManager").AddComponent<ScoreManager>();
		gui.zoomManager.AddComponent<Scrollbar>();
		new GameObject("zoommanager").AddComponent<zoommanager>().Slider = gui.zoomManager;
		var player = new GameObject("player") { tag = "Player" };
		player.transform.position = new Vector3(0, 2, 0);
		player.AddComponent<Camera>();
		player.AddComponent<GunHanddle>().guns = new[] { Panel("gun1", true), Panel("gun2", false) };
		Target("enemy1", "Enemy", new Vector3(-6, 2, 30));
		Target("enemy2", "Enemy", new Vector3(6, 2, 30));
		Target("civilian", "Civilian", new Vector3(0, 2, 30));
		level.Enem = Target("van-enemy", "Enemy", new Vector3(0, 0, 0));
		level.Enem.SetActive(false);
		var car = Vehicle("car", new Vector3(-30, 0, 40), Point(-20, 40), Point(20, 40), Point(20, 60), Point(-20, 60));
		car.generalMovement = true;
		car.gameObject.AddComponent<SphereCollider>().radius = 1.5f;
		Vehicle("van", new Vector3(30, 0, 35), Point(12, 35), car.pointb, car.pointc, car.pointd).generateEnemy = true;
		var siren = new GameObject("siren");
		siren.AddComponent<Light>();
		siren.AddComponent<Rotate>();
	}

	static GameObject Point(float x, float z)
	{
		var point = new GameObject("point");
		point.transform.position = new Vector3(x, 0, z);
		return point;
	}

	static Movement Vehicle(string name, Vector3 start, GameObject a, GameObject b, GameObject c, GameObject d)
	{
		var vehicle = new GameObject(name).AddComponent<Movement>();
		vehicle.transform.position = start;
		vehicle.pointa = a;
		vehicle.pointb = b;
		vehicle.pointc = c;
		vehicle.pointd = d;
		vehicle.Ismoving = true;
		vehicle.speed = 10;
		return vehicle;
	}

	static GameObject Target(string name, string tag, Vector3 position)
	{
		var target = new GameObject(name) { tag = tag };
		target.transform.position = position;
		target.AddComponent<SphereCollider>().radius = 1;
		return target;
	}
}
