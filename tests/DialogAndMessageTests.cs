/*
 * Checks the small dialogs and the sliding goal messages by building each object on Host, running
 * frames and reading animator, URL, time scale and position state. The message theory adds each
 * component by reflection and fills every public field with a child GUIText or GUITexture, so one
 * test covers seven message types, with only their hold time differing.
 */
using Type = System.Type;
using System.Reflection;
using UnityEngine;
using Xunit;

/// The small dialogs and the sliding goal messages.
public class DialogAndMessageTests : Play
{
	[Fact]
	public void DialogsCloseRateAndOpenTheirPages()
	{
		Camera cam = MainCamera();
		PanelCloseEvent panel = Add<PanelCloseEvent>("Panel");
		panel.thisCamera = cam;
		panel.anim = panel.gameObject.AddComponent<Animator>();
		Button("NEXT", panel.transform, 0f, 0f);
		Host.Frame();
		// NEXT sets animator index 1, and the panel is destroyed within 0.25 s.
		Click(cam, GameObject.Find("NEXT"));
		Assert.Equal(1, panel.anim.GetInteger("Index"));
		Host.Run(0.25f);
		Assert.False(panel);

		RatePage rate = Add<RatePage>("RatePage");
		rate.thisCamera = cam;
		rate.anim = rate.gameObject.AddComponent<Animator>();
		Button("Yes", rate.transform, 0f, 0f);
		Host.Frame();
		Click(cam, GameObject.Find("Yes"));
		// The store URL opens between 0.2 s and 0.25 s after Yes.
		Host.Run(0.2f);
		Assert.Empty(Host.OpenedUrls);
		Host.Run(0.05f);
		Assert.Equal(new[] { "market://details?id=com.example.puzzle" }, Host.OpenedUrls);
		Object.Destroy(rate.gameObject);

		GameWinPage win = Add<GameWinPage>("GameWin");
		win.thisCamera = cam;
		Button("NEXT", win.transform, 0f, 0f);
		Host.Frame();
		Click(cam, GameObject.Find("NEXT"));
		// After NEXT, the next LevelSelection load brings up the AchPage10 clone and leaves no
		// GameWin object.
		Application.LoadLevel("LevelSelection");
		Host.Frame();
		Assert.NotNull(GameObject.Find("AchPage10(Clone)"));
		Assert.Null(GameObject.Find("GameWin"));
	}

	[Fact]
	public void RatePageCallPausesAndOpensOnePage()
	{
		JalvaTecAdCaller caller = Add<JalvaTecAdCaller>("JalvaTecAdCaller");
		caller.RatePageClone = Obj("RatePage");
		// Registering the clone source as the RatePage asset lets the call instantiate it; two
		// calls must still leave one clone and time paused at 0.
		Host.RegisterAsset("RatePage", caller.RatePageClone);
		Host.Frame();
		caller.Call7seasRatePage();
		caller.Call7seasRatePage();
		Assert.Equal(0f, Time.timeScale);
		Assert.Single(Object.FindObjectsOfType<Transform>(), t => t.name == "RatePage(Clone)");
	}

	[Theory]
	[InlineData(typeof(ReachScoreMsg), 3f)]
	[InlineData(typeof(RequireMsg), 4f)]
	[InlineData(typeof(GoalMsg), 2f)]
	[InlineData(typeof(InventoryMsg), 3f)]
	[InlineData(typeof(LevelCompleteMsg), 2f)]
	[InlineData(typeof(NoMoreMovesMsg), 2f)]
	[InlineData(typeof(NoMoreMovesPopup), 2f)]
	public void MessagesAreSizedFromThePageSlideInAndLeaveOffTheTop(Type type, float hold)
	{
		Host.SetScreen(400, 640);
		GameObject go = Obj(type.Name);
		// AddComponent<T> is reached through reflection because the type comes from the test data.
		Component msg = (Component)typeof(GameObject).GetMethod("AddComponent").MakeGenericMethod(type).Invoke(go, null);
		GUITexture panel = null;
		foreach (FieldInfo f in type.GetFields())
		{
			Component part = f.FieldType == typeof(GUIText) ? Add<GUIText>(f.Name, go.transform) : (Component)Add<GUITexture>(f.Name, go.transform);
			f.SetValue(msg, part);
			// The first field found becomes the panel, so each message type's first public field
			// must be a GUITexture or the cast throws.
			if (panel == null) panel = (GUITexture)part;
		}
		// On the 400 by 640 screen the panel is 400 wide and 204.5 high, and it has slid to y 0.4
		// by 1.2 s.
		Host.Run(1.2f);
		Assert.Equal(400f, panel.pixelInset.width, 2);
		Assert.Equal(204.5f, panel.pixelInset.height, 2);
		Assert.Equal(0.4f, panel.transform.position.y, 3);
		// The runs add up to hold + 2.2 s; for RequireMsg that is 4 - 1.2 + 2.2 = 5 s more, 6.2 s
		// in all, by which time the panel sits at y 2, above the top.
		Host.Run(hold - 1.2f + 2.2f);
		Assert.Equal(2f, panel.transform.position.y, 3);
	}
}
