// One test a job of the game, played through the example's scenes.
using System.Linq;
using Holoville.HOTween;
using UnityEngine;
using Xunit;

/// <summary>
/// Plays each job of the game through the example's scenes. Most tests load a scene or build
/// objects, advance simulated time with wait, and click or drag through the host. They then check
/// sprites, animator states, alphas, positions and the lines printed into said. Waits sit just
/// before and just after the moment the game is expected to act, so each deadline is checked from
/// both sides. Longer flows reuse Play's wash, massage and toStep5 to reach a step before testing
/// it.
/// </summary>
public class Jobs : Play
{
	[Fact]
	public void IntroPlaysItsSoundThenLoadsHome()
	{
		load("intro");
		// The intro sound must come after 1.4 s but by 1.6 s. The later wait brings the clock to
		// 5.1 s, by which Home must be the last scene printed.
		wait(1.4f);
		Assert.DoesNotContain("sound: intro (volume 1)", said);
		wait(0.2f);
		Assert.Contains("sound: intro (volume 1)", said);
		wait(3.5f);
		Assert.Equal("scene: Home", said.Last());
	}

	[Fact]
	public void PlayButtonScalesThenLoadsGame1()
	{
		load("Home");
		click("play");
		// At 0.2 s after the click the button must still be scaled past 1.05. By 0.6 s game1 must
		// have been requested exactly once, not once per frame.
		wait(0.2f);
		Assert.True(find("play").transform.localScale.x > 1.05f);
		wait(0.4f);
		Assert.Equal(1, count("scene: game1"));
	}

	[Fact]
	public void SoundTogglesAndHoldsInLaterScenes()
	{
		load("Home");
		click("sound");
		Assert.False(paraGlobal.sound);
		Assert.Equal(0, AudioListener.volume);
		// The off state must outlive a reload of Home: 0.1 s after loading, the new button shows
		// sound_off.
		load("Home");
		wait(0.1f);
		Assert.Equal("sound_off", sprite("sound"));
		// This click has no wait after it, so the volume and the on sprite must come back within
		// the click itself.
		click("sound");
		Assert.Equal(1, AudioListener.volume);
		Assert.Equal("sound_on", sprite("sound"));
	}

	[Fact]
	public void MoreOpensTheStore()
	{
		load("Home");
		click("more");
		Assert.StartsWith("url: https://play.google.com/store/apps/developer", said.Last());
	}

	[Fact]
	public void CrossPromotionHidesWithoutConnection()
	{
		load("Home");
		// The image is checked right after each load with no wait, so it must be hidden from the
		// start in both Home and show.
		Assert.False(shown("xmlimage"));
		load("show");
		Assert.False(shown("xmlimage"));
	}

	[Fact]
	public void WashLathersEveryBubble()
	{
		load("game1");
		// At 1.1 s xabong must be fully opaque while keo stays at half alpha, and xabong_bg plays
		// lunglinh.
		wait(1.1f);
		Assert.Equal(1, alpha("xabong"));
		Assert.Equal(0.5f, alpha("keo"));
		Assert.Equal("lunglinh", anim("xabong_bg"));
		// One drag over the three bubbles must lather each one and play the bubble sound once per
		// bubble, three in all. It also moves step from 1 to 2.
		drag("xabong", bubbles);
		Assert.All(bubbles, b => Assert.Equal("lather", sprite(b)));
		Assert.Equal(3, count("sound: bubble (volume 1)"));
		Assert.Equal(2, GameOneManager.current.step);
	}

	[Fact]
	public void MassageShowsTheHandsThenStep3()
	{
		wash();
		// After wash the hint sits exactly on handButton. Clicking the button shows hands and
		// hides the hint.
		Assert.True(shown("hint"));
		Assert.Equal(find("handButton").transform.position, find("hint").transform.position);
		click("handButton");
		Assert.True(shown("hands"));
		Assert.False(shown("hint"));
		// With the 1.1 s and 3.1 s waits, this test stays short of the 5.1 s by which the toy wish
		// is expected, so no toy needs choosing. Step 3 must be reached with voisen fully opaque.
		wait(3.1f);
		Assert.Equal(3, GameOneManager.current.step);
		Assert.Equal(1, alpha("voisen"));
	}

	[Fact]
	public void RinseRinsesEveryBubble()
	{
		wash();
		massage();
		// massage in Play has already answered the toy wish, so the drag counts. It rinses each
		// bubble and moves step to 4.
		drag("voisen", bubbles);
		Assert.All(bubbles, b => Assert.Equal("rinse", sprite(b)));
		Assert.Equal(4, GameOneManager.current.step);
	}

	[Fact]
	public void DryBlowsTheHairThenFreesTheTools()
	{
		wash();
		massage();
		drag("voisen", bubbles);
		wait(0.6f);
		// Pressing saytoc and moving it to x -1.5, then to +1.5 at the same height, must tilt
		// tocsay by mirrored angles. For example, if the left move gives z 30, the right gives
		// 330, because eulerAngles wraps into 0 to 360.
		Engine.Press(find("saytoc").transform.position);
		Engine.Move(new Vector3(-1.5f, 1f, 0));
		Engine.Frame();
		Assert.True(shown("saytoc_khoi"));
		float left = find("tocsay").transform.rotation.eulerAngles.z;
		Assert.NotEqual(0, left);
		Engine.Move(new Vector3(1.5f, 1f, 0));
		Engine.Frame();
		Assert.Equal(360 - left, find("tocsay").transform.rotation.eulerAngles.z, 3);
		Engine.Release();
		wait(0.6f);
		// The saytoc drag must hide every bubble and reach step 5. That shows nextbtn and turns
		// luoc, keo, xoan and nhuom fully opaque with live colliders, while saytoc's own collider
		// goes off.
		drag("saytoc", bubbles);
		Assert.All(bubbles, b => Assert.False(get<SpriteRenderer>(b).enabled));
		Assert.Equal(5, GameOneManager.current.step);
		Assert.True(shown("nextbtn"));
		Assert.All(new[] { "luoc", "keo", "xoan", "nhuom" }, t => Assert.Equal(1, alpha(t)));
		Assert.All(new[] { "luoc", "keo", "xoan", "nhuom" }, t => Assert.True(get<BoxCollider2D>(t).enabled));
		Assert.False(get<BoxCollider2D>("saytoc").enabled);
	}

	[Fact]
	public void ScissorsCutEachLockToItsLastFrameThenRelease()
	{
		toStep5();
		// Each entry into a lock advances it one frame from _0. toc2, entered once, shows _1,
		// while toc0 and toc1 are entered three times each and stop at _2.
		drag("keo", "toc0", "toc1", "toc2", "toc1", "toc0", "toc1", "toc0");
		Assert.Equal("toc0_2", sprite("toc0"));
		Assert.Equal("toc1_2", sprite("toc1"));
		Assert.Equal("toc2_1", sprite("toc2"));
		// keo stays usable while any lock is short of _2. The later cut that brings toc2 to _2
		// turns keo's collider off and its alpha back to 0.5.
		Assert.True(get<BoxCollider2D>("keo").enabled);
		wait(0.6f);
		drag("keo", "toc2");
		Assert.Equal("toc2_2", sprite("toc2"));
		Assert.False(get<BoxCollider2D>("keo").enabled);
		Assert.Equal(0.5f, alpha("keo"));
	}

	[Fact]
	public void CurlerCurlsAndCombStraightens()
	{
		toStep5();
		// xoan on toc0 swaps in xoan0_0, and luoc afterwards brings back toc0_0.
		drag("xoan", "toc0");
		Assert.Equal("xoan0_0", sprite("toc0"));
		wait(0.6f);
		drag("luoc", "toc0");
		Assert.Equal("toc0_0", sprite("toc0"));
	}

	[Fact]
	public void DyeColoursTheSelectedLock()
	{
		toStep5();
		// Clicking nhuom opens colorcode with toc1 selected, marked by its _on sprite. Clicking
		// toc2 moves the selection, so color0 tints toc2 red and leaves toc1 white.
		click("nhuom");
		Assert.True(shown("colorcode"));
		Assert.Equal("toc1_0_on", sprite("toc1"));
		click("toc2");
		Assert.Equal("toc1_0", sprite("toc1"));
		click("color0");
		// Colours are compared as text, rounded to three decimals by Color.ToString.
		Assert.Equal(Color.red.ToString(), get<SpriteRenderer>("toc2").material.color.ToString());
		Assert.Equal(Color.white.ToString(), get<SpriteRenderer>("toc1").material.color.ToString());
		// Picking luoc closes colorcode and drops the _on suffix from the selected lock.
		click("luoc");
		Assert.False(shown("colorcode"));
		Assert.Equal("toc2_0", sprite("toc2"));
	}

	[Fact]
	public void ToyWishStopsPlayUntilTheRightToy()
	{
		load("game1");
		// By 5.1 s the wish is on: think shows toy number babyThink, the baby cries once, and
		// state is 2.
		wait(5.1f);
		int toy = ToysManager.current.babyThink;
		Assert.True(shown("think"));
		Assert.Equal("toy" + toy, sprite("think"));
		Assert.Equal("face_cry", anim("baby"));
		Assert.Equal(1, count("sound: cry (volume 1)"));
		// (toy + 1) % 3 picks another of the three toys; for example, a wish of 2 gives toy0. The
		// wrong toy must leave state at 2 and carry nothing.
		click("toy" + (toy + 1) % 3);
		Assert.False(shown("carry"));
		Assert.Equal(2, GameOneManager.current.state);
		click("toy" + toy);
		Assert.True(shown("carry"));
		Assert.Equal("toy" + toy, sprite("carry"));
		Assert.False(shown("think"));
		Assert.Equal("face_fun", anim("baby"));
		// The carried toy goes within 2.1 s and state returns to 1. 18 s later, at 25.2 s in all,
		// a new wish must have set state 2 again.
		wait(2.1f);
		Assert.False(shown("carry"));
		Assert.Equal(1, GameOneManager.current.state);
		wait(18f);
		Assert.Equal(2, GameOneManager.current.state);
		Assert.True(shown("think"));
	}

	[Fact]
	public void VoicePlaysEveryFiveSecondsWhilePlayIsOn()
	{
		string[] voices = { "laugh", "voice3", "voice4", "voice5", "voice6" };
		load("game1");
		// By 2.1 s exactly one voice line has played. At 7.1 s there must still be only one, since
		// the toy wish expected by 5.1 s has stopped play.
		wait(2.1f);
		Assert.Single(said, s => voices.Any(v => s == "sound: " + v + " (volume 1)"));
		wait(5f);
		Assert.Single(said, s => voices.Any(v => s == "sound: " + v + " (volume 1)"));
	}

	[Fact]
	public void NextSavesTheLocksAndLoadsGame2()
	{
		toStep5();
		// keo once on toc0, xoan on toc1 and color2 on toc2 must come back as tocFrame {1, 0, 0},
		// xoan {false, true, false} and a blue third colour.
		drag("keo", "toc0");
		wait(0.6f);
		drag("xoan", "toc1");
		wait(0.6f);
		click("nhuom");
		click("toc2");
		click("color2");
		click("nextbtn");
		// Particles must already be off at the click, before the 0.5 s after which game2 loads.
		Assert.DoesNotContain(Engine.objects, g => g.tag == "Particle" && g.activeInHierarchy);
		wait(0.5f);
		Assert.Equal("scene: game2", said.Last());
		Assert.Equal(new[] { 1, 0, 0 }, paraGlobal.tocFrame);
		Assert.Equal(new[] { false, true, false }, paraGlobal.xoan);
		Assert.Equal(Color.blue.ToString(), paraGlobal.color[2].ToString());
	}

	[Fact]
	public void Game2ShowsTheSavedLocks()
	{
		// paraGlobal is seeded as game1 would leave it. A lock with xoan set shows xoan1_0 instead
		// of its frame, the others show toc{i}_{frame}, and the colours reach the materials.
		paraGlobal.tocFrame = new[] { 2, 0, 1 };
		paraGlobal.xoan = new[] { false, true, false };
		paraGlobal.color = new[] { Color.white, Color.red, Color.green };
		load("game2");
		wait(0.1f);
		Assert.Equal("toc0_2", sprite("toc0"));
		Assert.Equal("xoan1_0", sprite("toc1"));
		Assert.Equal("toc2_1", sprite("toc2"));
		Assert.Equal(Color.red.ToString(), get<SpriteRenderer>("toc1").material.color.ToString());
	}

	[Fact]
	public void TabsShowTheirCategory()
	{
		load("game2");
		// After 1.3 s the tab bar animates and every tab plays flop. Clicking tab3 swaps the
		// panels, gives tab3 scale and tab_on, and returns tab0 to normal and tab.
		wait(1.3f);
		Assert.True(get<Animator>("tabbar").enabled);
		Assert.All(new[] { "tab0", "tab1", "tab2", "tab3" }, t => Assert.Equal("flop", anim(t)));
		click("tab3");
		Assert.True(shown("panel3"));
		Assert.False(shown("panel0"));
		Assert.Equal("scale", anim("tab3"));
		Assert.Equal("normal", anim("tab0"));
		Assert.Equal("tab_on", sprite("tab3"));
		Assert.Equal("tab", sprite("tab0"));
	}

	[Fact]
	public void ItemsFlyToTheBabyWhoWearsThem()
	{
		load("game2");
		wait(0.1f);
		// A clicked item must be worn within 1.1 s: ao shows ao1_a, no active carry object
		// remains, and a particle object is active.
		click("ao1_a");
		wait(1.1f);
		Assert.Equal("ao1_a", sprite("ao"));
		Assert.DoesNotContain(Engine.objects, g => g.name == "carry" && g.activeInHierarchy);
		Assert.Contains(Engine.objects, g => g.tag == "Particle" && g.activeInHierarchy);
		click("tab3");
		click("giay_b");
		wait(1.1f);
		Assert.Equal("giay_b", sprite("giay"));
	}

	[Fact]
	public void ShowKeepsTheDressedBabyAtTheOrigin()
	{
		load("game2");
		wait(0.1f);
		click("tab1");
		click("ao2_a");
		wait(1.1f);
		// After show loads, the Baby-tagged object must sit at the origin still wearing ao2_a.
		click("btn_show");
		wait(0.5f);
		Assert.Equal("scene: show", said.Last());
		GameObject baby = GameObject.FindGameObjectWithTag("Baby");
		Assert.Equal(Vector3.zero, baby.transform.position);
		Assert.Equal("ao2_a", sprite("ao"));
	}

	[Fact]
	public void ShowMenuMovesInAndShowsThreeStars()
	{
		load("show");
		wait(0.1f);
		// menu starts above y 2.5 and settles there within 1.1 s. The stars appear one at a time:
		// star0 by 1.1 s with star1 not yet shown, and star2 by 2.1 s.
		Assert.True(find("menu").transform.position.y > 2.5f);
		wait(1f);
		Assert.Equal(2.5f, find("menu").transform.position.y, 3);
		Assert.True(shown("star0"));
		Assert.False(shown("star1"));
		wait(1f);
		Assert.True(shown("star2"));
	}

	[Fact]
	public void ReplayAndHomeDropTheBabyOnce()
	{
		load("game2");
		click("btn_show");
		wait(0.5f);
		// A second click on btn_replay must not request game1 again, and the Baby is gone before
		// the load. btn_home is checked the same way, with the Baby gone right after its first
		// click.
		click("btn_replay");
		click("btn_replay");
		wait(0.5f);
		Assert.Equal(1, count("scene: game1"));
		Assert.Null(GameObject.FindGameObjectWithTag("Baby"));
		load("game2");
		click("btn_show");
		wait(0.5f);
		click("btn_home");
		Assert.Null(GameObject.FindGameObjectWithTag("Baby"));
		click("btn_home");
		wait(0.5f);
		Assert.Equal(1, count("scene: home"));
	}

	[Fact]
	public void ScoreShowsRisesInUpToThreeDigits()
	{
		ScoreShow show = null;
		Engine.Build(() =>
		{
			new GameObject("Manager").AddComponent<Manager>();
			show = new GameObject("score").AddComponent<ScoreShow>();
			show.number = Enumerable.Range(0, 10).Select(i => new Sprite(i.ToString())).ToArray();
			show.score1 = new GameObject("score1").AddComponent<SpriteRenderer>();
			show.score2 = new GameObject("score2").AddComponent<SpriteRenderer>();
			show.score3 = new GameObject("score3").AddComponent<SpriteRenderer>();
		});
		wait(0.02f);
		// 125 splits into ones, tens and hundreds, so score1, score2 and score3 show 5, 2 and 1.
		Manager.current.score = 125;
		wait(0.02f);
		Assert.Equal(new[] { "5", "2", "1" }, new[] { show.score1, show.score2, show.score3 }.Select(r => r.sprite.name));
		// The later scores 7 and 1234 must leave score1 on 5. A score that drops, or one past
		// three digits, does not change the digits shown.
		Manager.current.score = 7;
		wait(0.02f);
		Assert.Equal("5", show.score1.sprite.name);
		Manager.current.score = 1234;
		wait(0.02f);
		Assert.Equal("5", show.score1.sprite.name);
	}

	[Fact]
	public void RubbingUncoversThenClears()
	{
		SpriteRenderer render = null;
		Engine.Build(() =>
		{
			GameObject g = new GameObject("tomau");
			render = g.AddComponent<SpriteRenderer>();
			g.AddComponent<ToMau>().coverTex = new Texture2D(100, 100);
		});
		// Moving to (-0.35, -0.35) before the first frame must give the renderer a cover sprite.
		// The loops then sweep a 5 by 5 grid, x and y each running -0.35, -0.15, 0.05, 0.25, 0.45,
		// after which the sprite must be cleared.
		Engine.Move(new Vector3(-0.35f, -0.35f, 0));
		wait(0.02f);
		Assert.NotNull(render.sprite);
		for (float y = -0.35f; y < 0.6f; y += 0.2f)
		{
			for (float x = -0.35f; x < 0.6f; x += 0.2f)
			{
				Engine.Move(new Vector3(x, y, 0));
				wait(0.02f);
			}
		}
		Assert.Null(render.sprite);
	}

	[Fact]
	public void TweenHelpersMoveTheTransform()
	{
		Transform t = new GameObject("t").transform;
		// These tweens are linear, so scale 1 to 2 over 1 s is 1.5 at 0.5 s. The rotation given no
		// time and the 1 s move must be done by 1.02 s.
		Tween.ScaleTo(t, new Vector3(2, 2, 1), EaseType.Linear, 1);
		Tween.RotationTo(t, new Vector3(0, 0, 90), EaseType.Linear);
		Tween.PositionTo(t, new Vector3(1, 0, 0), 1, EaseType.Linear);
		wait(0.5f);
		Assert.Equal(1.5f, t.localScale.x, 1);
		wait(0.52f);
		Assert.Equal(2, t.localScale.x, 3);
		Assert.Equal(90, t.rotation.eulerAngles.z, 3);
		Assert.Equal(1, t.position.x, 3);
		// This call must reach x 3 by 0.5 s and be back at x 1 by 1.02 s, returning the transform
		// to where it began.
		Tween.PositionTo(t, new Vector3(3, 0, 0), 2, 0.5f);
		wait(0.5f);
		Assert.Equal(3, t.position.x, 1);
		wait(0.52f);
		Assert.Equal(1, t.position.x, 3);
		Tween.PositionTo(t, new Vector3(5, 0, 0), 1, 1f);
		wait(0.2f);
		// stop must freeze the transform: after 0.2 s of this tween, 0.5 s more changes nothing.
		Tween.stop(t);
		Vector3 stopped = t.position;
		wait(0.5f);
		Assert.Equal(stopped, t.position);
	}

	[Fact]
	public void VisibleHidesItsObjectAfterItsTime()
	{
		GameObject g = new GameObject("visible");
		// The 1 s timer starts when the object is activated. It is still active at 0.9 s and must
		// be inactive by 1.1 s.
		g.SetActive(false);
		g.AddComponent<Visible>().time = 1;
		g.SetActive(true);
		wait(0.9f);
		Assert.True(g.activeSelf);
		wait(0.2f);
		Assert.False(g.activeSelf);
	}

	[Fact]
	public void VoiSendHoldBlinksWhenLetGoOnStep2()
	{
		wash();
		// A voisend is built after wash, so step is 2. A drag onto toc0 must end with it back at
		// (-2, -2) within 0.6 s, showing voisend_blink.
		Engine.Build(() =>
		{
			GameObject g = new GameObject("voisend");
			g.transform.position = new Vector3(-2, -2, 0);
			g.AddComponent<SpriteRenderer>();
			g.AddComponent<BoxCollider2D>();
			g.AddComponent<VoiSendHold>().sprite = new[] { new Sprite("voisend"), new Sprite("voisend_blink") };
		});
		wait(0.1f);
		drag("voisend", "toc0");
		wait(0.6f);
		Assert.Equal(new Vector3(-2, -2, 0), find("voisend").transform.position);
		Assert.Equal("voisend_blink", sprite("voisend"));
	}
}
