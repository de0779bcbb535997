// The host's part of the engine: builds in code the scene the scripts expect (the names and tags they
// look up, the fields a scene file would set), feeds one line of input a frame and prints a status
// line after each frame. Usage: dotnet run --project example -- [Start|Level<n>|Tutorial] [--windows]
using System;
using System.Linq;
using UnityEngine;

public static class Scenes
{
	static void Main (string[] args)
	{
		// Without --windows the platform stays at Android, the engine's default; the tutorial
		// tests pair the Windows platform with mouse lines and Android with touch lines.
		if (args.Contains ("--windows")) Application.platform = RuntimePlatform.WindowsPlayer;
		// The first argument that doesn't start with -- names the scene, so flags may come before
		// or after it; with no such argument the scene is Start.
		string scene = args.FirstOrDefault (a => !a.StartsWith ("--")) ?? "Start";
		// The returned closure holds the scene's own objects, so it has to be replaced whenever a
		// new scene is built.
		Func<string> status = Build (scene);
		// One line of standard input makes one frame, until input ends.
		for (string line; (line = Console.ReadLine ()) != null;) {
			Feed (line);
			// Step returns a level name only when a script asked to load one during this frame,
			// and by then it has already cleared every object.
			string asked = Engine.Step ();
			// The status of the frame that asked for a new level still comes from the old scene,
			// whose objects the closure keeps alive.
			Console.WriteLine (scene + " " + status ());
			// The new scene is built at once, so its behaviours get Awake and Start in the next
			// Step.
			if (asked != null) status = Build (scene = asked);
		}
	}

	/// <summary>
	/// One frame's input: esc, left, right, jump, hold, touch began|moved|ended X, mouse down|drag|up X,
	/// background, or nothing.
	/// </summary>
	public static void Feed (string line)
	{
		// An empty line gives a single empty word that matches no case, which makes a frame
		// without input.
		string[] w = line.Split (' ');
		// A third word is read as the x of a touch or mouse position, e.g. touch began 300 gives
		// (300, 0); a shorter line gives x 0.
		Vector2 at = new Vector2 (w.Length > 2 ? float.Parse (w [2]) : 0, 0);
		switch (w [0]) {
		case "esc": Input.keysUp.Add (KeyCode.Escape); break;
		// The engine clears all input after every step, so a held direction must be repeated on
		// each line.
		case "left": Input.axes ["Horizontal"] = -1; break;
		case "right": Input.axes ["Horizontal"] = 1; break;
		// A pressed button also counts as held in the frame it goes down, so both lists get it;
		// hold alone keeps a jump going without a new press.
		case "jump": Input.buttonsDown.Add ("Jump"); Input.buttons.Add ("Jump"); break;
		case "hold": Input.buttons.Add ("Jump"); break;
		// The phase is parsed ignoring case; an unknown phase throws, as does a touch line with
		// only one word.
		case "touch": Input.touches.Add (new Touch { phase = Enum.Parse<TouchPhase> (w [1], true), position = at }); break;
		// Any second word other than down or drag gives MouseUp.
		case "mouse": Event.current = new Event { type = w [1] == "down" ? EventType.MouseDown : w [1] == "drag" ? EventType.MouseDrag : EventType.MouseUp, mousePosition = at }; break;
		// This message is broadcast at once, before the frame it comes with is stepped.
		case "background": Engine.Broadcast ("OnApplicationPause", true); break;
		}
	}

	/// <summary>Builds the scene and returns what prints its status.</summary>
	public static Func<string> Build (string scene)
	{
		if (scene == "Start") return Start ();
		if (scene == "Tutorial") return Tutorial ();
		// Any scene other than Start and Tutorial must be Level followed by a number: Level7 gives
		// 7, while a name that doesn't parse throws.
		return Level (int.Parse (scene.Substring ("Level".Length)));
	}

	/// <summary>A new object at (x, y) with a T, or its own Transform when T is Transform.</summary>
	public static T Add<T> (string name, float x = 0, float y = 0) where T : Component, new ()
	{
		GameObject go = new GameObject (name);
		go.transform.position = new Vector3 (x, y);
		// The GameObject constructor already adds a Transform, so Add<Transform> returns that one
		// instead of adding a second.
		return go.GetComponent<T> () ?? go.AddComponent<T> ();
	}

	public static Collider Box (GameObject go, bool isTrigger)
	{
		// The box has the default unit size, scaled by the object's localScale.
		Collider box = go.AddComponent<Collider> ();
		box.isTrigger = isTrigger;
		return box;
	}

	/// <summary>
	/// The start menu: the back-key handler with its quit animation and shop tween, the menu panels
	/// and the slots they move between, the sound switch and the shop, which shares the back key's
	/// Shop tweener.
	/// </summary>
	static Func<string> Start ()
	{
		AndroidKey key = Add<AndroidKey> ("AndroidKey");
		key.quitAni = Add<UIButtonPlayAnimation> ("Quit");
		key.quitAni.target = key.quitAni.gameObject.AddComponent<Animation> ();
		key.shopTweener = Add<UITweener> ("Shop");
		JoystickCompent menu = key.joystickCompent = Add<JoystickCompent> ("Menu");
		menu.control_Go = Add<RadioButtonControl> ("control_Go").gameObject;
		menu.control_Go.AddComponent<UICheckbox> ();
		menu.aboutUs_Go = new GameObject ("AboutUs");
		menu.controlOptions_Go = new GameObject ("ControlOptions");
		menu.start_Go = new GameObject ("StartGame");
		menu.help_Go = new GameObject ("Help");
		menu.transform_A = Add<Transform> ("A", 0, -100);
		menu.transform_B = Add<Transform> ("B", 0, -200);
		menu.helpTransform_A = Add<Transform> ("HelpA");
		menu.helpTransform_B = Add<Transform> ("HelpB", 1000);
		Add<SoundControl> ("SoundSwitch").gameObject.AddComponent<UICheckbox> ();
		Add<Sound> ("Sound");
		ShopManager shop = Add<ShopManager> ("ShopManager");
		shop.shopTweener = key.shopTweener;
		shop.buyTweener = Add<UITweener> ("Buy");
		shop.sucessTweener = Add<UITweener> ("Sucess");
		shop.loadingTweener = Add<UITweener> ("Loading");
		// quit prints true only once the quit animation was last played forward; before any play,
		// forward is null and prints false.
		return () => $"escapeCount={key.escapeCount} quit={key.quitAni.forward == true} help={menu.helpIsShow} sound={GameSave.soundSwitch}";
	}

	static Func<string> Level (int levelIndex)
	{
		// The ground is 200 wide, spanning x from -50 to 150, and its top face is at y -0.5, where
		// the bottom of the player's unit box at y 0 rests.
		Collider ground = Add<Collider> ("Ground", 50, -1);
		ground.transform.localScale = new Vector3 (200, 1, 1);
		ground.gameObject.tag = "Scene";
		PlatformerController player = Add<PlatformerController> ("Player");
		player.gameObject.tag = "Player";
		player.gameObject.AddComponent<CharacterController> ();
		player.gameObject.AddComponent<PlatformerAnimation> ();
		Animation robet = Add<Animation> ("Robet");
		Camera camera = Add<Camera> ("Main Camera");
		camera.gameObject.tag = "MainCamera";
		camera.gameObject.AddComponent<CameraScrolling> ().target = player.transform;
		// The win trigger sits at x 12 and the pickup at x 3, both on the player's path to the
		// right.
		GameWin win = Add<GameWin> ("WinCollider", 12);
		win.levelIndex = levelIndex;
		Box (win.gameObject, true);
		Animation complete = Add<Animation> ("Complete");
		complete.gameObject.AddComponent<Complete> ();
		AndroidKey key = Add<AndroidKey> ("AndroidKey");
		key.androidKeyOfScene = AndroidKeyOfScene.Main;
		Add<UIButtonPlayAnimation> ("Btn_Pause");
		Add<UIButtonPlayAnimation> ("Btn_Play");
		AudioSource music = Add<AudioSource> ("BackSound");
		Add<GUIComponent> ("GUI");
		// Only levels 0, 10, 20, 30 and 40 get a shop, e.g. Level20 has one and Level7 none.
		if (levelIndex % 10 == 0 && levelIndex <= 40) {
			ShopManager shop = Add<ShopManager> ("ShopManager");
			shop.shopTweener = Add<UITweener> ("Shop");
			shop.buyTweener = Add<UITweener> ("Buy");
		}
		PickControl picks = Add<PickControl> ("Picks");
		PickGO pick = Add<PickGO> ("Pick", 3);
		// Parenting keeps the pickup at world x 3, since Picks is at the origin.
		pick.transform.parent = picks.transform;
		pick.levelIndex = levelIndex;
		pick.pickSound = new AudioClip ();
		Box (pick.gameObject, true);
		return () => $"x={player.transform.position.x:0.00} y={player.transform.position.y:0.00} grounded={player.IsGround ()} anim={robet.playing}"
			+ $" escapeCount={key.escapeCount} pause={GUIComponent.isPause} timeScale={Time.timeScale} music={music.isPlaying} picks={picks.count} won={complete.playing != null}";
	}

	static Func<string> Tutorial ()
	{
		TutorialManager tutorial = Add<TutorialManager> ("TutorialManager");
		tutorial.turSpr = Add<Transform> ("Strip");
		tutorial.yellowSpr = Add<UISprite> ("Yellow");
		tutorial.yellowSpr.spriteName = "yellow";
		tutorial.whiteSpr = Add<UISprite> ("White");
		tutorial.whiteSpr.spriteName = "white";
		tutorial.progressSpr = new[] { Add<UISprite> ("Dot0"), Add<UISprite> ("Dot1"), Add<UISprite> ("Dot2") };
		// yellow gives the index of the first dot whose sprite is yellow, or -1 when none is.
		return () => $"progress={tutorial.progress} strip={tutorial.turSpr.localPosition.x:0} yellow={Array.FindIndex (tutorial.progressSpr, s => s.spriteName == "yellow")}";
	}
}
