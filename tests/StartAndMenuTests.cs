/*
 * These tests cover the start sequence, the splash, the menu page and the settings knobs, each
 * stepped through timed runs. They assert when levels load and which objects survive or vanish
 * across a load. They also check how taps and Escape presses open and close pages, and how clicks
 * flip the Sound, Music and Help prefs. Menu is a helper that builds a menu page with a tap button
 * at viewport position (0.2, 0.3) and a hidden logo.
 */
using UnityEngine;
using Xunit;

/// The start, the menu and the settings knobs.
public class StartAndMenuTests : Play
{
	[Fact]
	public void StartKeepsTheCallerRegistersPushOnceAndLoadsTheMenu()
	{
		PlayerPrefs.SetString("IsLevel1Lock", "false");
		GameObject caller = Obj("JalvaTecAdCaller");
		caller.AddComponent<JalvaTecAdCaller>();
		Obj("Splash thing");
		// Nothing may load at 3.9 s, and "Menu" must be loaded by 4.1 s.
		Host.Run(3.9f);
		Assert.Empty(Host.LoadedLevels);
		Host.Run(0.2f);
		Assert.Equal(new[] { "Menu" }, Host.LoadedLevels);
		// After the load the caller object still exists, the splash object is gone, PushCall is 1
		// and there is exactly one push component.
		Assert.True(caller);
		Assert.Null(GameObject.Find("Splash thing"));
		Assert.Equal(1, PlayerPrefs.GetInt("PushCall"));
		Assert.Single(Object.FindObjectsOfType<PushNotificationsAndroid>());

		GameObject again = Obj("JalvaTecAdCaller");
		again.AddComponent<JalvaTecAdCaller>();
		// A second caller created after the first must not get its own push component.
		Host.Frame();
		Assert.Null(again.GetComponent<PushNotificationsAndroid>());
	}

	[Fact]
	public void SplashCoversTheScreenAndLoadsTheMenu()
	{
		SplashLoaderS splash = Add<SplashLoaderS>("Splash");
		splash.bg = Add<GUITexture>("bg");
		Host.Run(1.9f);
		// The background inset is expected to match the 800×1280 screen used in these tests.
		Assert.Equal(800f, splash.bg.pixelInset.width);
		Assert.Equal(1280f, splash.bg.pixelInset.height);
		Assert.Empty(Host.LoadedLevels);
		Host.Run(0.2f);
		Assert.Equal(new[] { "Menu" }, Host.LoadedLevels);
	}

	static MenuPage Menu()
	{
		MainCamera();
		MenuPage menu = Add<MenuPage>("MenuPage");
		menu.bg = Add<GUITexture>("bg");
		menu.fadeTexture = Add<GUITexture>("fade");
		menu.tapToPlay = Add<GUITexture>("tapToPlay");
		menu.tapToPlay.transform.position = new Vector3(0.2f, 0.3f, 0f);
		menu.objs = new[] { Obj("logo") };
		menu.objs[0].SetActive(false);
		return menu;
	}

	[Fact]
	public void MenuTapLoadsLevelSelectionAndBackAsksToQuit()
	{
		PlayerPrefs.SetString("Music", "ON");
		GameObject music = Obj("MenuBgSound");
		music.AddComponent<MenuBgSoundHandler>();
		Host.RegisterAsset("MenuBgSound", music);
		GameObject exit = Obj("ExitPage");
		QuitManager quit = exit.AddComponent<QuitManager>();
		quit.anim = exit.AddComponent<Animator>();
		quit.thisCamera = Add<Camera>("PageCamera", exit.transform);
		quit.thisCamera.transform.position = new Vector3(0f, 0f, -10f);
		Button("Yes", exit.transform, 1f, 1f);
		Button("No", exit.transform, -1f, 1f);
		Host.RegisterAsset("ExitPage", exit);
		// The PlayScene loader adds a disabled SeasManager, so the scene exists without running
		// its level logic.
		Host.RegisterScene("PlayScene", () => Add<SeasManager>("SeasManager").enabled = false);
		MenuPage menu = Menu();

		// The logo is still hidden at 0.9 s and shown by 1.1 s.
		Host.Run(0.9f);
		Assert.False(menu.objs[0].activeSelf);
		Host.Run(0.2f);
		Assert.True(menu.objs[0].activeSelf);
		Assert.Single(Object.FindObjectsOfType<MenuBgSoundHandler>());

		// The first Escape opens the exit page as a clone. A second Escape sets the animator Index
		// to 1 and removes the page within 0.26 s.
		Host.PressKey(KeyCode.Escape);
		Host.Frame();
		QuitManager page = Object.FindObjectOfType<QuitManager>();
		Assert.Equal("ExitPage(Clone)", page.name);
		Host.PressKey(KeyCode.Escape);
		Host.Frame();
		Assert.Equal(1, page.anim.GetInteger("Index"));
		Host.Run(0.26f);
		Assert.False(page);

		Host.PressKey(KeyCode.Escape);
		Host.Frame();
		// "No" closes the page, and "Yes" on a fresh page requests quit.
		Click(Camera.main, GameObject.Find("No"));
		Host.Run(0.26f);
		Assert.Null(Object.FindObjectOfType<QuitManager>());
		Host.PressKey(KeyCode.Escape);
		Host.Frame();
		Click(Camera.main, GameObject.Find("Yes"));
		Assert.True(Host.QuitCalled);

		// The tap button sits at viewport (0.2, 0.3), which on 800×1280 is pixel (160, 384).
		// Adding 5 gives (165, 389), just inside its corner.
		Host.PressMouse(new Vector3(0.2f * 800 + 5, 0.3f * 1280 + 5, 0f));
		Host.Frame();
		// LevelSelection loads after the tap, between 0.08 s and 0.14 s later.
		Host.Run(0.08f);
		Assert.Empty(Host.LoadedLevels);
		Host.Run(0.06f);
		Assert.Equal(new[] { "LevelSelection" }, Host.LoadedLevels);
		Assert.NotNull(GameObject.Find("MenuBgSound(Clone)"));
		// The menu music clone survives into LevelSelection but must be gone two frames after
		// PlayScene loads.
		Application.LoadLevel("PlayScene");
		Host.Frame();
		Host.Frame();
		Assert.Null(GameObject.Find("MenuBgSound(Clone)"));
	}

	[Fact]
	public void MenuTapOutsideTheButtonDoesNothing()
	{
		Menu();
		Host.Frame();
		// Pixel (5, 5) is far from the button at (160, 384), so no level loads.
		Host.PressMouse(new Vector3(5f, 5f, 0f));
		Host.Frame();
		Host.Run(0.5f);
		Assert.Empty(Host.LoadedLevels);
	}

	[Fact]
	public void SettingsKnobsStartFromThePrefsAndFlipThem()
	{
		PlayerPrefs.SetString("Sound", "OFF");
		PlayerPrefs.SetString("Music", "ON");
		Camera cam = MainCamera();
		MusicManager settings = Add<MusicManager>("Settings");
		settings.thisCamera = cam;
		// Each knob is a child "Button" of a clickable object. Its local x is read back as -0.51
		// for off and 0.49 for on.
		settings.soundButton = Obj("Button", Button("ONSound", null, -2f, 0f).transform);
		settings.musicButton = Obj("Button", Button("ONMusic", null, 0f, 0f).transform);
		settings.helpButton = Obj("Button", Button("ONHelp", null, 2f, 0f).transform);
		// This creates the "MenuBgSound(Clone)" object that turning music off must destroy.
		Instantiate(Obj("MenuBgSound"));
		Host.Frame();
		Assert.Equal(-0.51f, settings.soundButton.transform.localPosition.x, 3);
		Assert.Equal(0.49f, settings.musicButton.transform.localPosition.x, 3);
		// Help has no pref yet and is expected to show as off.
		Assert.Equal(-0.51f, settings.helpButton.transform.localPosition.x, 3);

		// Each click flips one pref: Sound OFF to ON, Help unset to ON, and Music ON to OFF.
		Click(cam, GameObject.Find("ONSound"));
		Click(cam, GameObject.Find("ONHelp"));
		Click(cam, GameObject.Find("ONMusic"));
		Assert.Equal("ON", PlayerPrefs.GetString("Sound"));
		Assert.Equal("ON", PlayerPrefs.GetString("Help"));
		Assert.Equal("OFF", PlayerPrefs.GetString("Music"));
		Assert.Equal(0.49f, settings.soundButton.transform.localPosition.x, 3);
		Assert.Equal(-0.51f, settings.musicButton.transform.localPosition.x, 3);
		Assert.Null(GameObject.Find("MenuBgSound(Clone)"));

		// Turning music back on must leave exactly one music clone.
		Click(cam, GameObject.Find("ONMusic"));
		Assert.Equal("ON", PlayerPrefs.GetString("Music"));
		Assert.Single(Object.FindObjectsOfType<Transform>(), t => t.name == "MenuBgSound(Clone)");
	}

	/// <summary>
	/// This wrapper lets the test call Instantiate unqualified.
	/// </summary>
	static Object Instantiate(Object original) { return Object.Instantiate(original); }
}
