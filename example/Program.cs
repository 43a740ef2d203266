// The start: plays the Unity player's part for the first scenes. It builds the objects the scenes
// would hold, runs frames and presses, and the game's own scripts do the rest.
using System;
using UnityEngine;

static class Program
{
	/// <summary>
	/// Camera.main finds a camera only by this tag; from z -10 with the default size 5 the view
	/// spans x ±3.125 and y ±5 on the 800 x 1280 screen.
	/// </summary>
	static Camera MainCamera()
	{
		GameObject go = new GameObject("Main Camera");
		go.tag = "MainCamera";
		go.transform.position = new Vector3(0f, 0f, -10f);
		return go.AddComponent<Camera>();
	}

	/// <summary>
	/// The BoxCollider makes the object a Physics.Raycast target, and layer 8 lies inside the
	/// default mask, which drops only layer 2.
	/// </summary>
	static GameObject Child(string name, Transform parent, float x, float y)
	{
		GameObject go = new GameObject(name);
		go.transform.parent = parent;
		go.transform.position = new Vector3(x, y, 0f);
		go.layer = 8;
		go.AddComponent<BoxCollider>();
		go.AddComponent<SpriteRenderer>();
		return go;
	}

	/// <summary>
	/// GUITexture positions are viewport fractions: GetScreenRect multiplies them by the screen
	/// size, so (0.2, 0.3) starts at pixel (160, 384).
	/// </summary>
	static GUITexture Texture(string name, float x, float y)
	{
		GameObject go = new GameObject(name);
		go.transform.position = new Vector3(x, y, 0f);
		return go.AddComponent<GUITexture>();
	}

	/// <summary>
	/// Host runs this when a script loads the level named Menu, after the old unkept roots are
	/// destroyed.
	/// </summary>
	static void BuildMenu()
	{
		MainCamera();
		MenuPage menu = new GameObject("MenuPage").AddComponent<MenuPage>();
		menu.bg = Texture("bg", 0f, 0f);
		menu.fadeTexture = Texture("fade", 0f, 0f);
		menu.tapToPlay = Texture("tapToPlay", 0.2f, 0.3f);
		menu.objs = new[] { new GameObject("logo") };
		menu.objs[0].SetActive(false);
	}

	static void BuildLevelSelection()
	{
		Camera cam = MainCamera();
		LPageHandler page = new GameObject("LevelPage").AddComponent<LPageHandler>();
		page.transform.position = new Vector3(0.19f, 0f, 0f);
		page.thisCamera = cam;
		page.anim = page.gameObject.AddComponent<Animator>();
		page.aboutObj = new GameObject("aboutContent");
		page.settingObj = new GameObject("settingContent");
		page.achAndDailyC = new GameObject("achContent");
		page.aboutObj.SetActive(false);
		page.settingObj.SetActive(false);
		page.achAndDailyC.SetActive(false);
		Child("setting", null, -2f, 4f);
		for (int level = 1; level <= 3; level++)
			Child(level.ToString(), null, level - 2f, 0f).AddComponent<SelfCheckLock>();
		// Registering the popup as an asset takes it and its PlayBtn child out of the scene, so
		// only clones from Resources.Load appear, named LevelPopUp(Clone).
		LevelPopUp popup = new GameObject("LevelPopUp").AddComponent<LevelPopUp>();
		popup.thisCamera = cam;
		popup.anim = popup.gameObject.AddComponent<Animator>();
		Child("PlayBtn", popup.transform, 0f, -2f);
		Host.RegisterAsset("LevelPopUp", popup.gameObject);
	}

	static void Main()
	{
		Host.Reset();
		PlayerPrefs.SetString("Music", "ON");
		Host.RegisterScene("Menu", BuildMenu);
		Host.RegisterScene("LevelSelection", BuildLevelSelection);

		GameObject caller = new GameObject("JalvaTecAdCaller");
		caller.AddComponent<JalvaTecAdCaller>();
		caller.AddComponent<JalvaTecGameService>();
		caller.AddComponent<JAdController>();
		caller.AddComponent<JFacebook>();
		caller.AddComponent<JInApp>();
		// A camera for the starting scene, before any level loads.
		MainCamera();

		// 205 frames of 0.02 seconds.
		Host.Run(4.1f);
		Console.WriteLine("menu music playing: " + (bool)GameObject.Find("MenuBgSound(Clone)"));
		// The press lasts only the next frame, since Frame clears it when done; it lands at (170,
		// 394), 10 pixels right of and above the tapToPlay texture's corner.
		Host.PressMouse(new Vector3(0.2f * Screen.width + 10f, 0.3f * Screen.height + 10f, 0f));
		Host.Frame();
		Host.Run(0.2f);

		Camera cam = Camera.main;
		// The setting object at (-2, 4) maps to screen (144, 1152), and every camera built by
		// MainCamera gives the same mapping.
		Host.PressMouse(cam.WorldToScreenPoint(GameObject.Find("setting").transform.position));
		Host.Frame();
		Host.Run(1.2f);
		LPageHandler panel = UnityEngine.Object.FindObjectOfType<LPageHandler>();
		Console.WriteLine("settings panel open: " + panel.IsPanelOpen() + ", at x " + panel.transform.position.x);
		foreach (SelfCheckLock button in UnityEngine.Object.FindObjectsOfType<SelfCheckLock>())
			Console.WriteLine("level " + button.name + (button.isLocked ? " locked" : " open"));

		Host.PressMouse(cam.WorldToScreenPoint(GameObject.Find("1").transform.position));
		Host.Frame();
		Console.WriteLine("level popup open: " + (bool)GameObject.Find("LevelPopUp(Clone)") + ", Level " + PlayerPrefs.GetInt("Level"));
		// PlayBtn is found only under the popup clone, since the template left the scene.
		Host.PressMouse(cam.WorldToScreenPoint(GameObject.Find("PlayBtn").transform.position));
		Host.Frame();
		Host.Run(0.2f);
	}
}
