// One test for each thing the scripts do, run through the stand-in engine's frames on
// the example's scenes, or on the few objects a script needs where no scene holds them.
using System.Linq;
using UnityEngine;
using Xunit;

public class ScriptTests
{
	/// <summary>
	/// The engine, Time, the pause and sound flags, the platform and the ad counters are all
	/// static, so every test resets them first; showing an ad uses up any interstitial a former
	/// test left ready, so none is ready here.
	/// </summary>
	public ScriptTests ()
	{
		Engine.Clear ();
		Time.time = 0;
		Time.timeScale = 1;
		GUIComponent.isPause = false;
		GameSave.soundSwitch = true;
		Application.platform = RuntimePlatform.Android;
		AdMobAndroid.displayInterstital ();
		AdMobAndroid.shown = 0;
	}

	/// <summary>
	/// Feeds the same line in each of count frames and returns what the last frame asked to load,
	/// or null.
	/// </summary>
	static string Frames (int count, string line = "")
	{
		string asked = null;
		for (int i = 0; i < count; i++) {
			Scenes.Feed (line);
			asked = Engine.Step ();
		}
		return asked;
	}

	/// <summary>
	/// GameObject.Find sees only active objects, so this throws a NullReferenceException once the
	/// named object is inactive or gone.
	/// </summary>
	static T Find<T> (string name) where T : Component => GameObject.Find (name).GetComponent<T> ();

	[Fact]
	public void PlayerRunsJumpsAndIgnoresInputWithoutControl ()
	{
		Scenes.Build ("Level1");
		PlatformerController player = Find<PlatformerController> ("Player");
		Frames (10, "right");
		// Ten frames at walkSpeed 6 and 0.02 s each move 0.12 per frame: 1.2.
		Assert.Equal (1.2f, player.transform.position.x, 3);
		Assert.True (player.IsMoving () && player.IsGround () && !player.IsJumping ());
		// jump.lastTime starts at 1, so no jump before 1.05 s.
		Frames (50);
		// First a tapped jump, then one whose button stays held; each must peak inside its band
		// and land again.
		foreach (string held in new[] { "", "hold" }) {
			Frames (1, "jump");
			Assert.True (player.IsJumping () && !player.IsGround ());
			float top = 0;
			// 150 frames, 3 s, are enough for either jump to come down.
			for (int i = 0; i < 150; i++) {
				Frames (1, held);
				top = System.Math.Max (top, player.transform.position.y);
			}
			Assert.InRange (top, held == "" ? 0.9f : 4.5f, held == "" ? 1.1f : 5.2f);
			Assert.True (player.IsGround () && !player.IsJumping ());
			// Move stops the box at the ground's face, so landing puts y back at exactly 0.
			Assert.Equal (0, player.transform.position.y, 3);
		}
		Vector3 at = player.transform.position;
		player.canControl = false;
		// Without control neither a jump press nor a held direction changes the position at all.
		Frames (1, "jump");
		Frames (10, "right");
		Assert.Equal (at, player.transform.position);
	}

	[Fact]
	public void RobetCrossfadesRunIdleAndJump ()
	{
		Scenes.Build ("Level1");
		Animation robet = Find<Animation> ("Robet");
		Frames (1);
		Assert.Equal (new[] { 1.5f, 1, 1.5f }, new[] { "Run", "Idle", "Jump" }.Select (clip => robet [clip].speed));
		Assert.Equal (WrapMode.Loop, robet.wrapMode);
		Assert.Equal ("Idle", robet.playing);
		Frames (1, "right");
		Assert.Equal ("Run", robet.playing);
		// After 62 frames the clock is at 1.24 s, past the time before which no jump is allowed.
		Frames (60);
		Frames (2, "jump");
		Assert.Equal ("Jump", robet.playing);
	}

	[Fact]
	public void CameraSnapsToThePlayerAndEasesZByScaleVelocity ()
	{
		Scenes.Build ("Level1");
		PlatformerController player = Find<PlatformerController> ("Player");
		Transform camera = Find<Transform> ("Main Camera");
		Frames (5, "right");
		Assert.Equal (player.transform.position.x, camera.position.x);
		Assert.Equal (player.transform.position.y, camera.position.y);
		// Each scaleVelocity gets 600 frames, 12 s, to bring the camera to its z.
		foreach (var (scaleVelocity, z) in new[] { (3f, -5f), (0.5f, -7.5f), (0f, -10f) }) {
			player.scaleVelocity = scaleVelocity;
			Frames (600);
			Assert.Equal (z, camera.position.z, 2);
		}
		player.canControl = false;
		player.transform.position = new Vector3 (3, 2);
		Frames (1);
		// After the teleport to x 3 the camera is still at 0.6, where five frames at 0.12 left the
		// player before it stood still.
		Assert.Equal (0.6f, camera.position.x, 3);
	}

	[Fact]
	public void ReachingWinColliderPlaysCompleteAndArmsTheBackKey ()
	{
		Scenes.Build ("Level1");
		// The player's unit box overlaps the win trigger at x 12 once x passes about 11, which at
		// 0.12 a frame happens by frame 92 of the 100.
		Frames (100, "right");
		Assert.NotNull (Find<Animation> ("Complete").playing);
		Assert.Equal (2, Find<AndroidKey> ("AndroidKey").escapeCount);
		Assert.False (Find<PlatformerController> ("Player").isWin);
	}

	[Theory]
	[InlineData (true)]
	[InlineData (false)]
	public void PlayerTakesThePickupOnce (bool sound)
	{
		Scenes.Build ("Level7");
		PickGO pick = Find<PickGO> ("Pick");
		PickControl picks = Find<PickControl> ("Picks");
		GameSave.soundSwitch = sound;
		// Reset so that a clip from a former test can't pass the check with the sound off.
		AudioSource.lastClip = null;
		AudioSource.lastPoint = default;
		// The player overlaps the pickup at x 3 from about frame 17; the frames after it show the
		// deactivated pickup is not taken a second time.
		Frames (40, "right");
		Assert.Equal (1, picks.count);
		Assert.Equal (1, picks.pickActive [7]);
		Assert.False (pick.gameObject.activeSelf);
		Assert.Equal (sound ? pick.pickSound : null, AudioSource.lastClip);
		Assert.Equal (sound ? pick.transform.position : default, AudioSource.lastPoint);
	}

	[Fact]
	public void LevelBackKeyPausesResumesHidesTheShopAndLeaves ()
	{
		// Level20 is used because only every tenth level up to 40 has a ShopManager.
		Scenes.Build ("Level20");
		AndroidKey key = Find<AndroidKey> ("AndroidKey");
		PlatformerController player = Find<PlatformerController> ("Player");
		Frames (1, "esc");
		Assert.True (GUIComponent.isPause);
		Assert.Equal (true, Find<UIButtonPlayAnimation> ("Btn_Pause").forward);
		Assert.Equal (3, key.escapeCount);
		// Control is taken away here so that the resume can be seen giving it back.
		player.canControl = false;
		Frames (1, "esc");
		Assert.False (GUIComponent.isPause);
		Assert.Equal (true, Find<UIButtonPlayAnimation> ("Btn_Play").forward);
		Assert.True (player.canControl);
		Assert.Equal (0, key.escapeCount);
		ShopManager shop = Find<ShopManager> ("ShopManager");
		shop.ShowShop (true);
		key.escapeCount = 1;
		Frames (1, "esc");
		Assert.False (shop.shopTweener.forward || shop.buyTweener.forward);
		Assert.Equal (2, key.escapeCount);
		GUIComponent.isPause = true;
		Time.timeScale = 0;
		// The engine has cleared the scene by the time Frames returns Start, but the static pause
		// flag and timeScale outlive it, so they must be restored on the way out.
		Assert.Equal ("Start", Frames (1, "esc"));
		Assert.False (GUIComponent.isPause);
		Assert.Equal (1, Time.timeScale);
	}

	[Fact]
	public void PauseStopsTimeAndMusicAndTheBackgroundPausesWithAnAd ()
	{
		Scenes.Build ("Level1");
		AudioSource music = Find<AudioSource> ("BackSound");
		Frames (1);
		// One frame is enough for the music to start and an interstitial to be requested.
		Assert.True (music.isPlaying && AdMobAndroid.isInterstitalReady ());
		Assert.Equal (1, Time.timeScale);
		// isPause is static and set directly, without a button press.
		GUIComponent.isPause = true;
		Frames (1);
		Assert.False (music.isPlaying);
		Assert.Equal (0, Time.timeScale);
		GUIComponent.isPause = false;
		// With the sound off, unpausing leaves the music stopped and the listener muted.
		GameSave.soundSwitch = false;
		Frames (1);
		Assert.False (music.isPlaying);
		Assert.Equal (0, AudioListener.volume);
		GameSave.soundSwitch = true;
		// A resume message must neither pause nor show an ad.
		Engine.Broadcast ("OnApplicationPause", false);
		Assert.False (GUIComponent.isPause);
		Assert.Equal (0, AdMobAndroid.shown);
		// The background line broadcasts the pause before its frame runs; the volume is back at 1
		// because the sound was switched on again.
		Frames (1, "background");
		Assert.True (GUIComponent.isPause);
		Assert.Equal (3, Find<AndroidKey> ("AndroidKey").escapeCount);
		Assert.False (Find<PlatformerController> ("Player").canControl);
		Assert.Equal (true, Find<UIButtonPlayAnimation> ("Btn_Pause").forward);
		Assert.Equal (1, AdMobAndroid.shown);
		Assert.Equal (1, AudioListener.volume);
	}

	[Fact]
	public void BodyColliderSeesASceneWallOnlyWhileItOverlaps ()
	{
		BodyCollider body = Scenes.Add<BodyCollider> ("Body");
		Scenes.Box (body.gameObject, true);
		// The wall's unit box at x 0.5 overlaps the body's at the origin; at x 5 it no longer
		// does.
		Collider wall = Scenes.Box (new GameObject ("Wall") { tag = "Scene" }, false);
		wall.transform.position = new Vector3 (0.5f, 0);
		Frames (1);
		Assert.True (body.isStayWall);
		wall.transform.position = new Vector3 (5, 0);
		Frames (1);
		Assert.False (body.isStayWall);
		// A second BodyCollider whose own box is solid overlaps the first, and the frame ends with
		// an error logged.
		Scenes.Box (Scenes.Add<BodyCollider> ("Solid").gameObject, false);
		Frames (1);
		Assert.StartsWith ("error: ", Debug.logged.Last ());
	}

	[Fact]
	public void JitterStepsThroughItsThreePositions ()
	{
		Jitter jitter = Scenes.Add<Jitter> ("Jitter");
		jitter.randomPos = new[] { Scenes.Add<Transform> ("P0", 1), Scenes.Add<Transform> ("P1", 2), Scenes.Add<Transform> ("P2", 3) };
		// maxTime 5 steps every 0.05 s, every third frame of 0.02 s.
		float[] xs = Enumerable.Range (0, 9).Select (i => { Frames (1); return jitter.transform.position.x; }).ToArray ();
		// The first frame already shows P0's x, and after P2 the cycle wraps back to P0.
		Assert.Equal (new float[] { 1, 1, 2, 2, 2, 3, 3, 3, 1 }, xs);
	}

	[Fact]
	public void JitterMoveTurnsBackAtASceneCollider ()
	{
		JitterMove mover = Scenes.Add<JitterMove> ("Mover");
		Scenes.Box (mover.gameObject, true);
		Scenes.Box (new GameObject ("Wall") { tag = "Scene" }, false).transform.position = new Vector3 (3, 0);
		// The mover covers 0.2 a frame and overlaps the wall at x 3 once past x 2; contacts are
		// checked before Update, so the overlap reached in frame 11 at x 2.2 turns it back in
		// frame 12, to x 2.
		Frames (11);
		Assert.Equal (2.2f, mover.transform.position.x, 3);
		Frames (1);
		Assert.Equal (2, mover.transform.position.x, 3);
	}

	[Fact]
	public void JitterRotateAndRotateGOSpin ()
	{
		JitterRotate forward = Scenes.Add<JitterRotate> ("Forward");
		JitterRotate reverse = Scenes.Add<JitterRotate> ("Reverse");
		reverse.rotateDriection = RotateDriection.Reverse;
		RotateGO spinner = Scenes.Add<RotateGO> ("Spinner");
		spinner.x = 1;
		spinner.y = 2;
		spinner.z = 3;
		Frames (2);
		// JitterRotate turns 0.2 a frame about z, negative by default and positive in reverse;
		// RotateGO adds its x, y and z once per frame, so two frames give (2, 4, 6).
		Assert.Equal (-0.4f, forward.transform.eulerAngles.z, 4);
		Assert.Equal (0.4f, reverse.transform.eulerAngles.z, 4);
		Assert.Equal (new Vector3 (2, 4, 6), spinner.transform.eulerAngles);
	}

	[Fact]
	public void AddTansformParentFollowsItsTarget ()
	{
		AddTansformParent follower = Scenes.Add<AddTansformParent> ("Follower");
		follower.targetParent = Scenes.Add<Transform> ("Target", 4, 5);
		Frames (1);
		// One frame is enough for the follower to take the target's position.
		Assert.Equal (new Vector3 (4, 5), follower.transform.position);
	}

	[Fact]
	public void ScaleNoDeformTakesTheScenesXScale ()
	{
		Scenes.Add<Transform> ("Scenes").localScale = new Vector3 (2, 3, 4);
		ScaleNoDeform scaled = Scenes.Add<ScaleNoDeform> ("Scaled");
		Frames (1);
		// The x scale 2 of the object named Scenes is used for all three axes; its y and z are
		// ignored.
		Assert.Equal (new Vector3 (2, 2, 2), scaled.transform.localScale);
	}

	[Fact]
	public void UVAimationShowsTheFrameForTheTime ()
	{
		UVAimation flipBook = Scenes.Add<UVAimation> ("FlipBook");
		flipBook.gameObject.AddComponent<Renderer> ();
		flipBook.frames = new[] { new Texture (), new Texture (), new Texture () };
		// The step adds one 0.02 s frame before the script runs, so the script sees Time.time
		// 2.35.
		Time.time = 2.33f;
		Frames (1);
		Assert.Same (flipBook.frames [2], flipBook.renderer.material.mainTexture);
	}

	[Fact]
	public void SpawnMarkersDrawTheirIconInTheGizmoPass ()
	{
		Scenes.Add<ParentGizmos> ("Parent", 1, 2);
		Scenes.Add<SpawnGizmos> ("Spawn", 3, 4);
		Gizmos.icons.Clear ();
		// Broadcast reaches both markers without a step, and each draws Spawn.tif at its own
		// position.
		Engine.Broadcast ("OnDrawGizmos");
		Assert.Equal (new[] { (new Vector3 (1, 2), "Spawn.tif"), (new Vector3 (3, 4), "Spawn.tif") }, Gizmos.icons);
	}

	[Fact]
	public void StartScreenBackKeyOpensAndClosesItsPanels ()
	{
		Scenes.Build ("Start");
		AndroidKey key = Find<AndroidKey> ("AndroidKey");
		Frames (1, "esc");
		Assert.Equal (true, key.quitAni.forward);
		Assert.Equal (2, key.escapeCount);
		Frames (1, "esc");
		Assert.Equal (false, key.quitAni.forward);
		Assert.Equal (0, key.escapeCount);
		key.shopTweener.Play (true);
		key.escapeCount = 1;
		Frames (1, "esc");
		Assert.False (key.shopTweener.forward);
		Assert.Equal (0, key.escapeCount);
		key.escapeCount = 3;
		key.joystickCompent.helpIsShow = true;
		// While the menu is being touched the back key is ignored and the count stays at 3.
		key.joystickCompent.isTouch = true;
		Frames (1, "esc");
		Assert.Equal (3, key.escapeCount);
		key.joystickCompent.isTouch = false;
		Frames (1, "esc");
		Assert.False (key.joystickCompent.helpIsShow);
		Assert.Equal (0, key.escapeCount);
	}

	[Fact]
	public void MenuPanelsFollowTheRadioAndHelpAndTheFirstAdShowsOnce ()
	{
		Scenes.Build ("Start");
		JoystickCompent menu = Find<JoystickCompent> ("Menu");
		// After 20 frames the two panels sit at slots A and B and the help panel is out at x 1000.
		Frames (20);
		Assert.Equal (-100, menu.aboutUs_Go.transform.position.y);
		Assert.Equal (-200, menu.controlOptions_Go.transform.position.y);
		Assert.Equal (1000, menu.help_Go.transform.position.x);
		Assert.Equal (0, AdMobAndroid.shown);
		// Checking the radio swaps the two panels' slots; showing help moves the start panel out
		// to x 1000 and brings help in to 0.
		menu.control_Go.GetComponent<UICheckbox> ().isChecked = true;
		menu.helpIsShow = true;
		Frames (10);
		Assert.Equal (-200, menu.aboutUs_Go.transform.position.y);
		Assert.Equal (-100, menu.controlOptions_Go.transform.position.y);
		Assert.Equal (1000, menu.start_Go.transform.position.x);
		Assert.Equal (0, menu.help_Go.transform.position.x);
		Assert.Equal (1, AdMobAndroid.shown);
		// A second ready ad is not shown, so the menu shows its ad once only.
		AdMobAndroid.requestInterstital ("again");
		Frames (1);
		Assert.Equal (1, AdMobAndroid.shown);
	}

	[Fact]
	public void RadioStateFollowsItsCheckbox ()
	{
		RadioButtonControl radio = Scenes.Add<RadioButtonControl> ("Radio");
		UICheckbox checkbox = radio.gameObject.AddComponent<UICheckbox> ();
		// The checkbox sends OnActivate as soon as it changes, so no frame is needed.
		checkbox.isChecked = true;
		Assert.True (radio.isState);
		checkbox.isChecked = false;
		Assert.False (radio.isState);
	}

	[Theory]
	[InlineData (0, true)]
	[InlineData (1, false)]
	public void SoundSwitchReadsAndWritesTheStoredSwitch (int stored, bool on)
	{
		PlayerPrefs.SetInt ("SoundSwitch", stored);
		Scenes.Build ("Start");
		Frames (1);
		UICheckbox checkbox = Find<UICheckbox> ("SoundSwitch");
		Assert.Equal (on, GameSave.soundSwitch);
		Assert.Equal (on, checkbox.isChecked);
		Assert.Equal (on ? 1 : 0, AudioListener.volume);
		// Switching the sound off stores 1 and switching it on stores 0.
		checkbox.isChecked = !on;
		Assert.Equal (!on, GameSave.soundSwitch);
		Assert.Equal (on ? 1 : 0, PlayerPrefs.GetInt ("SoundSwitch"));
	}

	[Fact]
	public void ShopTweensOpensOffersRefusesToSpendAndShowsAds ()
	{
		Scenes.Build ("Start");
		ShopManager shop = Find<ShopManager> ("ShopManager");
		shop.ShowShop (true);
		Assert.True (shop.shopTweener.forward && shop.buyTweener.forward);
		shop.StartCoroutine (shop.ShowSucess ());
		// The success tween is forward after 95 frames, 1.9 s, and back by 105 frames, 2.1 s.
		Frames (95);
		Assert.True (shop.sucessTweener.forward);
		Frames (10);
		Assert.False (shop.sucessTweener.forward);
		ShopManager.ShowOffers ();
		Assert.Contains ("no offer wall", Debug.logged.Last ());
		ShopManager.BuyItem ();
		Assert.Equal (25, TapjoyPlugin.pointsAsked);
		Assert.Contains ("unpaid", Debug.logged.Last ());
		ShopManager.InitAD ();
		Assert.Equal (new[] { "YOUR_TEST_DEVICE_ID" }, AdMobAndroid.testDevices);
		// The menu showed the first ad.
		ShopManager.DisplayAD ();
		Assert.Equal (2, AdMobAndroid.shown);
	}

	[Theory]
	[InlineData (RuntimePlatform.Android, "touch began ", "touch moved ", "touch ended ")]
	[InlineData (RuntimePlatform.WindowsPlayer, "mouse down ", "mouse drag ", "mouse up ")]
	public void TutorialSwipesTurnPagesAndShortOnesSnapBack (RuntimePlatform platform, string down, string drag, string up)
	{
		Application.platform = platform;
		Scenes.Build ("Tutorial");
		TutorialManager tutorial = Find<TutorialManager> ("TutorialManager");
		// A swipe presses at one x, drags and lets go at another, then waits 11 frames for the
		// strip to come to rest.
		void Swipe (int from, int to)
		{
			Frames (1, down + from);
			Frames (1, drag + to);
			Frames (1, up + to);
			Frames (11);
		}
		// A swipe to the right on the first page leaves progress at 0; one of 200 pixels to the
		// left turns to page 1.
		Swipe (100, 300);
		Assert.Equal (0, tutorial.progress);
		Swipe (500, 300);
		Assert.Equal (1, tutorial.progress);
		Assert.Equal (-815, tutorial.turSpr.localPosition.x);
		Assert.Equal (new[] { "white", "yellow", "white" }, tutorial.progressSpr.Select (s => s.spriteName));
		// A swipe of only 50 pixels turns no page, and the strip snaps back to -815.
		Swipe (500, 450);
		Assert.Equal (1, tutorial.progress);
		Assert.Equal (-815, tutorial.turSpr.localPosition.x);
		Swipe (500, 300);
		// A further swipe left on the last page keeps progress at 2.
		Swipe (500, 300);
		Assert.Equal (2, tutorial.progress);
		Swipe (300, 500);
		Assert.Equal (1, tutorial.progress);
		Assert.Equal (-815, tutorial.turSpr.localPosition.x);
	}

	[Fact]
	public void TiledSpriteCutsTheLastTilesAndHoldsTinyOnes ()
	{
		UITiledSprite sprite = Scenes.Add<UITiledSprite> ("Tiled");
		sprite.atlas = new UIAtlas { coordinates = UIAtlas.Coordinates.TexCoords };
		sprite.atlas.material = new Material { mainTexture = new Texture { width = 64, height = 64 } };
		sprite.atlas.sprites ["tile"] = new Rect (0, 0, 0.5f, 0.5f);
		sprite.spriteName = "tile";
		sprite.transform.localScale = new Vector3 (80, 80, 1);
		var verts = new BetterList<Vector3> ();
		var uvs = new BetterList<Vector2> ();
		var cols = new BetterList<Color> ();
		sprite.OnFill (verts, uvs, cols);
		// 32 px tiles on a sprite scaled 80: 0.4 of the quad, three by three, the last cut to half.
		Assert.Equal (36, verts.Count);
		Assert.Equal (36, uvs.Count);
		Assert.Equal (36, cols.Count);
		// Vertex 33 is the second corner of the last tile, at the sprite's bottom-right corner (1,
		// -1).
		Assert.Equal (new Vector3 (1, -1), verts [32 + 1]);
		// Its uv x is 0.25, half the tile's 0.5, because that tile is cut to half: three tiles of
		// 0.4 would reach 1.2, so the last covers only 0.2.
		Assert.Equal (0.25f, uvs [33].x, 4);
		Assert.Equal (1 - 0.25f, uvs [33].y, 4);
		sprite.transform.localScale = new Vector3 (8000, 8000, 1);
		verts.Clear ();
		sprite.OnFill (verts, uvs, cols);
		Assert.StartsWith ("warning: The tiled sprite (Tiled)", Debug.logged.Last ());
		// At scale 8000 a tile would be 0.004 of the quad, 250 per side, yet no more than 101 per
		// side are made and a warning is logged.
		Assert.InRange (verts.Count / 4, 100 * 100, 101 * 101);
		sprite.transform.localPosition = new Vector3 (1.4f, 2.6f, 0.3f);
		sprite.transform.localScale = new Vector3 (10.6f, 3.2f, 5);
		sprite.MakePixelPerfect ();
		// MakePixelPerfect rounds position and scale to whole units, with z position 0 and z scale
		// 1.
		Assert.Equal (new Vector3 (1, 3, 0), sprite.transform.localPosition);
		Assert.Equal (new Vector3 (11, 3, 1), sprite.transform.localScale);
	}

	[Fact]
	public void ViewportFitsTheRectBetweenItsCorners ()
	{
		Scenes.Add<Camera> ("Main Camera").gameObject.tag = "MainCamera";
		UIViewport viewport = Scenes.Add<UIViewport> ("Viewport");
		Camera camera = viewport.gameObject.AddComponent<Camera> ();
		viewport.topLeft = Scenes.Add<Transform> ("TopLeft", -5, 2.5f);
		viewport.bottomRight = Scenes.Add<Transform> ("BottomRight", 5, -2.5f);
		viewport.fullSize = 2;
		// The main camera sits at the origin with size 5 on the 800 by 480 screen, 48 pixels a
		// unit: the corners fall at pixels (160, 360) and (640, 120), which as fractions of the
		// screen span x 0.2 to 0.8 and y 0.25 to 0.75.
		Frames (1);
		Assert.Equal (new Rect (0.2f, 0.25f, 0.6f, 0.5f), camera.rect);
		Assert.Equal (1, camera.orthographicSize);
	}
}
