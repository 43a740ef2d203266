/*
 * Each test builds small scene behaviours in code, drives them through frames and timed runs, and
 * asserts their state at chosen moments. The asserted moments sit just before and just after each
 * expected change, so any shift in a delay, period or order fails a test. Shared static flags and
 * player prefs are set before the object that reads them is added. Most tests check one behaviour
 * in two configurations, such as a looping and a one-shot animator, or sound on and off.
 */
using UnityEngine;
using Xunit;

/// The small behaviours, run through the engine's lifecycle, coroutines, Invoke and delayed Destroy.
public class SmallBehaviourTests : Play
{
	[Fact]
	public void EyesBlinkOnTimeAndPickEyesBySpriteName()
	{
		AnimatedEyes eyes = Add<AnimatedEyes>("Eyes");
		eyes.timeToBlink = 1f;
		eyes.eyeHalf = Obj("half");
		eyes.eyeFull = Obj("full");
		eyes.eyeHalf.SetActive(false);
		eyes.eyeFull.SetActive(false);
		// 0.98 s is just short of the 1 s blink delay, so neither eye may be showing yet.
		Host.Run(0.98f);
		Assert.False(eyes.eyeHalf.activeSelf);
		while (!eyes.eyeHalf.activeSelf) Host.Frame();
		Assert.InRange(Time.time, 1f, 1.05f);
		// The frame right after the half eye appears swaps it for the full eye. The 0.12 s run
		// then shows that the full eye is hidden again within that time.
		Host.Frame();
		Assert.True(eyes.eyeFull.activeSelf);
		Assert.False(eyes.eyeHalf.activeSelf);
		Host.Run(0.12f);
		Assert.False(eyes.eyeFull.activeSelf);

		GameObject piece = Obj("Jewel");
		// The sprite is named "2", so the asserts below expect index 2 of both eight-entry arrays
		// ("full2", "half2") to be chosen.
		piece.AddComponent<SpriteRenderer>().sprite = Art("2");
		AnimatedEyesJewel jewelEyes = piece.AddComponent<AnimatedEyesJewel>();
		jewelEyes.fullEye = new Sprite[8];
		jewelEyes.halfEye = new Sprite[8];
		for (int i = 0; i < 8; i++) { jewelEyes.fullEye[i] = Art("full" + i); jewelEyes.halfEye[i] = Art("half" + i); }
		foreach (string part in new[] { "eyeHalf", "eyeFull", "eyeFull2", "eyeHalf2", "rightP", "leftP" })
		{
			GameObject go = Obj(part, piece.transform);
			go.AddComponent<SpriteRenderer>();
			// This fills public fields by name through reflection, so each string must match a
			// field exactly. GetField returns null for a wrong name, and the SetValue call then
			// throws.
			typeof(AnimatedEyesJewel).GetField(part).SetValue(jewelEyes, go);
		}
		Host.Frame();
		Assert.Equal("full2", jewelEyes.eyeFull2.GetComponent<SpriteRenderer>().sprite.name);
		Assert.Equal("half2", jewelEyes.eyeHalf.GetComponent<SpriteRenderer>().sprite.name);
		Assert.Equal(0.176f, jewelEyes.rightP.transform.localPosition.y, 3);
	}

	[Fact]
	public void LoopAnimatorCyclesAndHandsOver()
	{
		LoopAnimator loop = Add<LoopAnimator>("Teddy");
		loop.thisSpriteRen = loop.gameObject.AddComponent<SpriteRenderer>();
		loop.spriteC = new[] { Art("a"), Art("b") };
		loop.speedOfAnimation = 0.1f;
		// One frame shows the first sprite. Each 0.1 s run then advances one sprite, wrapping from
		// "b" back to "a".
		Host.Frame();
		Assert.Equal("a", loop.thisSpriteRen.sprite.name);
		Host.Run(0.1f);
		Assert.Equal("b", loop.thisSpriteRen.sprite.name);
		Host.Run(0.1f);
		Assert.Equal("a", loop.thisSpriteRen.sprite.name);

		SeasManager level = Add<SeasManager>("Level");
		// The level manager exists during the hand-over but is disabled, so none of its own
		// updates run.
		level.enabled = false;
		LoopAnimator once = Add<LoopAnimator>("Intro");
		once.thisSpriteRen = once.gameObject.AddComponent<SpriteRenderer>();
		once.spriteC = new[] { Art("a") };
		once.enableOther = true;
		once.otherObj = Obj("Other");
		once.otherObj.SetActive(false);
		// With a single sprite and enableOther set, 0.2 s is enough for the animator to switch the
		// other object on and deactivate its own object.
		Host.Run(0.2f);
		Assert.True(once.otherObj.activeSelf);
		Assert.False(once.gameObject.activeSelf);
	}

	[Fact]
	public void HelpEnablerShowsOneHelpAtATime()
	{
		HelpEnablerSeq seq = Add<HelpEnablerSeq>("Helps");
		seq.helpObjs = new[] { Obj("h0"), Obj("h1") };
		// After 1.1 s only the first help is shown. After a further 4.5 s it is hidden and the
		// second is shown.
		Host.Run(1.1f);
		Assert.True(seq.helpObjs[0].activeSelf);
		Assert.False(seq.helpObjs[1].activeSelf);
		Host.Run(4.5f);
		Assert.False(seq.helpObjs[0].activeSelf);
		Assert.True(seq.helpObjs[1].activeSelf);

		HelpEnablerSeq off = Add<HelpEnablerSeq>("NoHelps");
		// Even with shoudnot set, the first help is still expected to be active after 1.1 s.
		off.shoudnot = true;
		off.helpObjs = new[] { Obj("h2") };
		Host.Run(1.1f);
		Assert.True(off.helpObjs[0].activeSelf);
	}

	[Fact]
	public void EffectsAndObjectsSwitchOffOrGoOnTime()
	{
		MatchColorLoader loader = Add<MatchColorLoader>("Effects");
		loader.effects = new[] { Obj("e0"), Obj("e1") };
		loader.effects[1].SetActive(false);
		Host.Frame();
		// LoadEffect(1) shows its effect by the next frame, and 1 s later both effects are off.
		loader.LoadEffect(1);
		Host.Frame();
		Assert.True(loader.effects[1].activeSelf);
		Host.Run(1f);
		Assert.False(loader.effects[0].activeSelf);
		Assert.False(loader.effects[1].activeSelf);

		DeactiveInSeconds deactive = Add<DeactiveInSeconds>("Popup");
		Host.Frame();
		deactive.DeactiveinSecond();
		// Still active at 1.2 s but inactive by 1.3 s: the delay lies between the two.
		Host.Run(1.2f);
		Assert.True(deactive.gameObject.activeSelf);
		Host.Run(0.1f);
		Assert.False(deactive.gameObject.activeSelf);

		DestoyWithTime timed = Add<DestoyWithTime>("Spark");
		timed.timetoDestroy = 0.5f;
		Host.Run(0.4f);
		// This relies on UnityEngine.Object's bool conversion, which is false once the object is
		// destroyed. The 0.5 s delay falls between the 0.4 s and 0.6 s checks.
		Assert.True(timed.gameObject);
		Host.Run(0.2f);
		Assert.False(timed.gameObject);
	}

	[Fact]
	public void SelfRotaterSpinsAboutZ()
	{
		SelfRotater rotater = Add<SelfRotater>("Star");
		rotater.speed = 900;
		GameObject tip = Obj("Tip", rotater.transform);
		tip.transform.localPosition = new Vector3(1f, 0f, 0f);
		// 900 degrees per second for 0.1 s is 90 degrees. A child at local (1, 0) ending at world
		// (0, -1) shows a negative turn about Z.
		Host.Run(0.1f);
		Assert.Equal(0f, tip.transform.position.x, 2);
		Assert.Equal(-1f, tip.transform.position.y, 2);
	}

	[Fact]
	public void ScoreAnimTextTweensOnScoreLevelsAndAnimatesOtherwise()
	{
		// This is a static flag shared across tests, so each half sets it before adding its
		// object.
		SeasStaticManagar.isScoreRequire = true;
		ScoreAnimText score = Add<ScoreAnimText>("+50");
		// With scores required, the text moves to (1.96, 3.86) within 0.7 s and is destroyed by
		// 1.6 s.
		Host.Run(0.7f);
		Assert.Equal(1.96f, score.transform.position.x, 3);
		Assert.Equal(3.86f, score.transform.position.y, 3);
		Host.Run(0.9f);
		Assert.False(score.gameObject);

		SeasStaticManagar.isScoreRequire = false;
		ScoreAnimText plain = Add<ScoreAnimText>("+50");
		plain.anim = plain.gameObject.AddComponent<Animation>();
		plain.anim.enabled = false;
		// Without the score flag, one frame is enough to enable the attached Animation.
		Host.Frame();
		Assert.True(plain.anim.enabled);
	}

	[Fact]
	public void TextWithDepthWritesAllLabels()
	{
		TextWithDepth text = Add<TextWithDepth>("Moves");
		text.totalText = new[] { Add<TextMesh>("front"), Add<TextMesh>("shadow") };
		// ChangeTextTo writes synchronously to every TextMesh in totalText, so no frame is needed
		// before the asserts.
		text.ChangeTextTo("12");
		Assert.Equal("12", text.totalText[0].text);
		Assert.Equal("12", text.totalText[1].text);
	}

	[Fact]
	public void SoundsAndMusicFollowThePrefs()
	{
		MainCamera();
		PlaySoundMenu menuSound = Add<PlaySoundMenu>("Tap");
		menuSound.nameofSound = "popup1";
		// The Sound pref is unset here, so no clip plays until it is set to "ON".
		menuSound.PlaySound();
		Assert.Equal(0, Host.ClipsPlayed);
		PlayerPrefs.SetString("Sound", "ON");
		menuSound.PlaySound();
		Assert.Equal(1, Host.ClipsPlayed);

		SeasSoundManager sounds = Add<SeasSoundManager>("Sounds");
		sounds.soundSorce = new[] { Add<AudioSource>("s0"), Add<AudioSource>("s1") };
		// Sound is still "ON" from above, so only source 1 plays. After "OFF", a second call
		// leaves its count at 1.
		sounds.playSound(1);
		Assert.Equal(1, sounds.soundSorce[1].timesPlayed);
		PlayerPrefs.SetString("Sound", "OFF");
		sounds.playSound(1);
		Assert.Equal(1, sounds.soundSorce[1].timesPlayed);

		PlayerPrefs.SetString("Music", "OFF");
		SeasMusicSound music = Add<SeasMusicSound>("Music");
		music.musicSource = new[] { Add<AudioSource>("track") };
		// Music is "OFF" when the first frame runs, so the source is disabled. CheckMusic re-reads
		// the pref later and re-enables it.
		Host.Frame();
		Assert.False(music.musicSource[0].enabled);
		PlayerPrefs.SetString("Music", "ON");
		music.CheckMusic();
		Assert.True(music.musicSource[0].enabled);
	}

	[Fact]
	public void ResolutionManagerGrowsTheCameraOnNarrowScreensOnly()
	{
		// A 1080×1920 screen is expected to widen the orthographic size to 5.72. With the screen
		// as Host.Reset leaves it, the size stays at 5.
		Host.SetScreen(1080, 1920);
		ResolutionManager narrow = Add<ResolutionManager>("Resolution");
		narrow.otherCamera = Add<Camera>("Camera");
		Host.Frame();
		Assert.Equal(5.72f, narrow.otherCamera.orthographicSize, 3);

		Host.Reset();
		ResolutionManager listed = Add<ResolutionManager>("Resolution");
		listed.otherCamera = Add<Camera>("Camera");
		Host.Frame();
		Assert.Equal(5f, listed.otherCamera.orthographicSize, 3);
	}
}
