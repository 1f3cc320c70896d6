// The scenes, built as Unity's scene files would: every object the scripts look up or are wired
// to, with blank named sprites for art. Positions are in world units, the screen 4.8 by 8.
using System.Linq;
using UnityEngine;

public static class Scenes
{
	public static void register()
	{
		Engine.scenes["intro"] = intro;
		Engine.scenes["Home"] = home;
		Engine.scenes["game1"] = game1;
		Engine.scenes["game2"] = game2;
		Engine.scenes["show"] = show;
	}

	static GameObject obj(string name, float x, float y, Transform parent = null, float z = 0)
	{
		var g = new GameObject(name);
		g.transform.parent = parent;
		g.transform.position = new Vector3(x, y, z);
		return g;
	}

	static GameObject hidden(GameObject g)
	{
		g.SetActive(false);
		return g;
	}

	static Sprite[] sprites(params string[] names)
	{
		return System.Array.ConvertAll(names, n => new Sprite(n));
	}

	static SpriteRenderer art(GameObject g, string sprite = null)
	{
		SpriteRenderer r = g.AddComponent<SpriteRenderer>();
		r.sprite = new Sprite(sprite ?? g.name);
		return r;
	}

	static BoxCollider2D box(GameObject g, float w = 0.5f, float h = 0.5f)
	{
		BoxCollider2D c = g.AddComponent<BoxCollider2D>();
		c.size = new Vector2(w, h);
		return c;
	}

	static Animator animated(GameObject g)
	{
		return g.AddComponent<Animator>();
	}

	/// <summary>Particle prefabs stay under an inactive holder, as assets.</summary>
	static GM gm(Transform prefabs)
	{
		GameObject particle = obj("particle", 0, 0, prefabs);
		particle.tag = "Particle";
		art(particle);
		GM g = obj("GM", 0, 0).AddComponent<GM>();
		g.particle = new[] { particle };
		return g;
	}

	static void ads()
	{
		GameObject ads = obj("LoadAdsApp", 0, 0);
		ads.AddComponent<TestConnect>();
		ads.AddComponent<LoadXmlImage>();
	}

	static void xmlImage(bool isFirst, float y)
	{
		GameObject g = obj("xmlimage", 0, y);
		XmlImage x = g.AddComponent<XmlImage>();
		x.myXmlImage = art(g);
		x.isFirst = isFirst;
	}

	static void intro()
	{
		GameObject g = obj("intro", 0, 0);
		g.AddComponent<AudioSource>();
		g.AddComponent<intro>();
	}

	static void home()
	{
		ads();
		GameObject play = obj("play", 0, 0);
		art(play);
		box(play, 1.2f, 0.6f);
		play.AddComponent<btn_play>();
		GameObject sound = obj("sound", -1.8f, 3.4f);
		art(sound);
		box(sound);
		sound.AddComponent<Sound>().sprite = sprites("sound_on", "sound_off");
		GameObject more = obj("more", 1.8f, 3.4f);
		art(more);
		box(more);
		more.AddComponent<More>();
		xmlImage(true, -2.5f);
	}

	/// <summary>A tool on the shelf, with the background that blinks behind it.</summary>
	static GameObject tool(string name, string tag, float x, BoxCollider2D[] tools, paraGlobal.TOOL id, out GameObject bg)
	{
		bg = obj(name + "_bg", x, -3.2f, null, 1);
		art(bg);
		animated(bg);
		GameObject g = obj(name, x, -3.2f);
		g.tag = tag;
		art(g);
		tools[paraGlobal.toolId(id)] = box(g);
		return g;
	}

	static void game1()
	{
		Transform prefabs = hidden(obj("prefabs", 0, 0)).transform;
		gm(prefabs);
		AudioContainer audio = obj("AudioContainer", 0, 0).AddComponent<AudioContainer>();
		string[] sounds = { "bubble", "cry", "laugh", "voice3", "voice4", "voice5", "voice6" };
		audio.sounds = System.Array.ConvertAll(sounds, s => obj(s, 0, 0, audio.transform).AddComponent<AudioSource>());
		GameObject baby = obj("baby", 0, 1.5f, null, 2);
		art(baby);
		baby.AddComponent<BabyController>().ani = animated(baby);

		TocController tocs = obj("TocController", 0, 0).AddComponent<TocController>();
		tocs.tocs = new Toc[3];
		float[,] at = { { -0.8f, 1f }, { 0, 1.3f }, { 0.8f, 1f } };
		for (int i = 0; i < 3; i++)
		{
			GameObject g = obj("toc" + i, at[i, 0], at[i, 1], tocs.transform);
			art(g, "toc" + i + "_0");
			box(g, 0.6f, 0.6f);
			Toc t = tocs.tocs[i] = g.AddComponent<Toc>();
			t.id = i;
			t.tocthang = sprites("toc" + i + "_0", "toc" + i + "_1", "toc" + i + "_2");
			t.tocxoan = sprites("xoan" + i + "_0", "xoan" + i + "_1", "xoan" + i + "_2");
			t.tocthang_chon = sprites("toc" + i + "_0_on", "toc" + i + "_1_on", "toc" + i + "_2_on");
			t.tocxoan_chon = sprites("xoan" + i + "_0_on", "xoan" + i + "_1_on", "xoan" + i + "_2_on");
		}
		GameObject pool = obj("BubblePool", 0, 0);
		float[,] bubbles = { { -0.6f, 2f }, { 0, 2.3f }, { 0.6f, 2f } };
		for (int i = 0; i < 3; i++)
		{
			GameObject g = obj("bubble" + i, bubbles[i, 0], bubbles[i, 1], pool.transform, 1);
			art(g);
			box(g);
			g.AddComponent<Bubble>().sprite = sprites("lather", "rinse");
		}
		pool.AddComponent<BubblePool>();

		var tools = new BoxCollider2D[8];
		GameObject bg;
		GameObject g1 = tool("luoc", "Luoc", -2.1f, tools, paraGlobal.TOOL.LUOC, out bg);
		luocHold luoc = g1.AddComponent<luocHold>();
		luoc.sprite = sprites("luoc", "luoc_blink");
		luoc.bg = bg;
		luoc.ani = bg.GetComponent<Animator>();
		luoc.step = 5;

		g1 = tool("saytoc", "Saytoc", -1.5f, tools, paraGlobal.TOOL.SAYTOC, out bg);
		g1.AddComponent<AudioSource>();
		SaytocHold saytoc = g1.AddComponent<SaytocHold>();
		saytoc.sprite = sprites("saytoc", "saytoc_blink");
		saytoc.khoi = hidden(obj("saytoc_khoi", -1.5f, -2.7f, g1.transform));
		saytoc.bg = bg;
		saytoc.ani = bg.GetComponent<Animator>();
		saytoc.step = 4;
		GameObject tocsay = hidden(obj("tocsay", 0, 1.6f));
		art(tocsay);
		tocsay.AddComponent<tocbay>().maysay = g1.transform;
		saytoc.tocsay = tocsay;

		g1 = tool("xabong", "Bubble", -0.9f, tools, paraGlobal.TOOL.DAUGOI, out bg);
		XabongHold xabong = g1.AddComponent<XabongHold>();
		xabong.sprite = sprites("xabong", "xabong_blink");
		xabong.sp = sprites("xabong", "xabong_hold");
		xabong.bg = bg;
		xabong.ani = bg.GetComponent<Animator>();

		g1 = tool("voisen", "Voisen", -0.3f, tools, paraGlobal.TOOL.VOISEN, out bg);
		g1.AddComponent<AudioSource>();
		VoisenHold voisen = g1.AddComponent<VoisenHold>();
		voisen.sprite = sprites("voisen", "voisen_blink");
		voisen.khoi = hidden(obj("voisen_khoi", -0.3f, -2.7f, g1.transform));
		voisen.bg = bg;
		voisen.ani = bg.GetComponent<Animator>();
		voisen.step = 3;

		g1 = tool("keo", "Keo", 0.3f, tools, paraGlobal.TOOL.KEO, out bg);
		g1.AddComponent<AudioSource>();
		animated(g1);
		KeoHold keo = g1.AddComponent<KeoHold>();
		keo.sprite = sprites("keo", "keo_blink");
		keo.bg = bg;
		keo.ani2 = bg.GetComponent<Animator>();
		keo.step = 5;

		g1 = tool("xoan", "Xoan", 0.9f, tools, paraGlobal.TOOL.XOAN, out bg);
		NhapnhayHold xoan = g1.AddComponent<NhapnhayHold>();
		xoan.sprite = sprites("xoan", "xoan_blink");
		xoan.bg = bg;
		xoan.ani = bg.GetComponent<Animator>();
		xoan.step = 5;

		GameObject board = hidden(obj("colorcode", -2f, 0));
		Color[] colors = { Color.red, Color.green, Color.blue, new Color(1, 1, 0, 1) };
		for (int i = 0; i < 4; i++)
		{
			GameObject g = obj("color" + i, -2f, 0.9f - 0.6f * i, board.transform);
			art(g);
			box(g);
			g.AddComponent<ColorCode>().color = colors[i];
		}
		g1 = tool("nhuom", "Untagged", 1.5f, tools, paraGlobal.TOOL.NHUOM, out bg);
		NhuomHold nhuom = g1.AddComponent<NhuomHold>();
		nhuom.sprite = sprites("nhuom", "nhuom_blink");
		nhuom.colorcode = board;
		nhuom.ani = bg.GetComponent<Animator>();
		nhuom.step = 5;

		GameObject hand = obj("handButton", 2f, 0.5f);
		art(hand);
		tools[paraGlobal.toolId(paraGlobal.TOOL.HAND)] = box(hand);
		GameObject hands = hidden(obj("hands", 0, 1.6f, hand.transform));
		art(hands);
		hands.AddComponent<Visible>().time = 3;
		hand.AddComponent<handButton>().hands = hands;

		ToolsManager tm = obj("ToolsManager", 0, 0).AddComponent<ToolsManager>();
		tm.tools = tools;
		tm.daugoi = xabong;
		tm.voisen = voisen;
		tm.saytoc = saytoc;
		tm.luoc = luoc;
		tm.keo = keo;
		tm.xoan = xoan;
		tm.nhuom = nhuom;
		tm.bangma = board;

		GameObject hc = obj("HintController", 0, 0);
		HintController hint = hc.AddComponent<HintController>();
		hint.hint = hidden(obj("hint", 0, 0, hc.transform));
		art(hint.hint);

		ToysManager toys = obj("ToysManager", 0, 0).AddComponent<ToysManager>();
		toys.sprite = sprites("toy0", "toy1", "toy2");
		toys.carry = hidden(obj("carry", 0.5f, 0.3f));
		art(toys.carry);
		toys.carry.AddComponent<item_set_sprite>();
		toys.think = hidden(obj("think", 1f, 2.8f));
		art(toys.think);
		toys.thinkcl = toys.think.AddComponent<item_set_sprite>();
		for (int i = 0; i < 3; i++)
		{
			GameObject g = obj("toy" + i, 2f, -0.6f - 0.7f * i);
			art(g);
			box(g);
			g.AddComponent<ToyItem>().id = i;
		}

		GameObject next = hidden(obj("nextbtn", 2f, 3.5f));
		art(next);
		box(next);
		next.AddComponent<Btn_next>();
		GameOneManager manager = obj("GameOneManager", 0, 0).AddComponent<GameOneManager>();
		manager.hand = hand;
		manager.loading = hidden(obj("loading", 0, 0));
		manager.nextbtn = next;
	}

	static void game2()
	{
		Transform prefabs = hidden(obj("prefabs", 0, 0)).transform;
		gm(prefabs);
		GameObject carry = obj("carry", 0, 0, prefabs);
		art(carry);
		box(carry);
		carry.AddComponent<ItemCarry>();

		GameObject baby = obj("baby", -0.8f, 0.5f);
		baby.tag = "Baby";
		art(baby);
		box(baby, 1.6f, 3f);
		AliceController alice = baby.AddComponent<AliceController>();
		alice.ao = obj("ao", -0.8f, 0.3f, baby.transform);
		art(alice.ao);
		alice.giay = obj("giay", -0.8f, -0.8f, baby.transform);
		art(alice.giay);
		BabyInit init = baby.AddComponent<BabyInit>();
		var locks = new SpriteRenderer[3];
		float[,] at = { { -1.4f, 1.5f }, { -0.8f, 1.8f }, { -0.2f, 1.5f } };
		for (int i = 0; i < 3; i++)
		{
			GameObject g = obj("toc" + i, at[i, 0], at[i, 1], baby.transform);
			locks[i] = art(g);
			TocInit t = g.AddComponent<TocInit>();
			t.id = i;
			t.tocthang = sprites("toc" + i + "_0", "toc" + i + "_1", "toc" + i + "_2");
			t.tocxoan = sprites("xoan" + i + "_0", "xoan" + i + "_1", "xoan" + i + "_2");
		}
		init.tocL = locks[0];
		init.tocF = locks[1];
		init.tocR = locks[2];
		BigHero hero = obj("BigHero", 0, 0).AddComponent<BigHero>();
		hero.items = new[] { 0.3f, 0.3f, 0.3f, -0.8f }.Select((y, i) => obj("slot" + i, -0.8f, y, baby.transform).transform).ToArray();

		GameObject bar = obj("tabbar", 1.1f, 3.3f);
		animated(bar).enabled = false;
		Items_choiseMNG tabs = bar.AddComponent<Items_choiseMNG>();
		tabs.ani = new Animator[4];
		tabs.render = new SpriteRenderer[4];
		tabs.sprite = sprites("tab", "tab_on");
		GameObject items = obj("items", 1.7f, 0);
		Items_Choise_Container container = items.AddComponent<Items_Choise_Container>();
		container.items = new GameObject[4];
		string[] names = { "ao1", "ao2", "ao3", "giay" };
		for (int i = 0; i < 4; i++)
		{
			GameObject tab = obj("tab" + i, 0.2f + 0.6f * i, 3.3f, bar.transform);
			tabs.render[i] = art(tab, "tab");
			tabs.ani[i] = animated(tab);
			box(tab);
			tab.AddComponent<Item_choise>().tag = (paraGlobal.ITEM_TAG)i;
			GameObject panel = container.items[i] = obj("panel" + i, 1.7f, 0, items.transform);
			if (i > 0) hidden(panel);
			for (int j = 0; j < 2; j++)
			{
				GameObject item = obj(names[i] + "_" + "ab"[j], 1.4f + 0.6f * j, 0.5f, panel.transform);
				art(item);
				box(item);
				item_return_sprite r = item.AddComponent<item_return_sprite>();
				r.carry = carry;
				r.tag = (paraGlobal.ITEM_TAG)i;
			}
		}
		GameObject showButton = obj("btn_show", 1.8f, -3.2f);
		art(showButton);
		box(showButton);
		showButton.AddComponent<btn_show>().baby = baby.transform;
		obj("GameTwoMNG", 0, 0).AddComponent<GameTwoMNG>().loading = hidden(obj("loading", 0, 0));
	}

	static void show()
	{
		Transform prefabs = hidden(obj("prefabs", 0, 0)).transform;
		gm(prefabs);
		ads();
		xmlImage(false, -3.6f);
		GameObject menu = obj("menu", 0, 2.5f);
		SpriteRenderer render = art(menu);
		menu.AddComponent<MoveIn>();
		menuBase mb = menu.AddComponent<menuBase>();
		mb.render = render;
		mb.sprite = sprites("menu_nostar");
		mb.bg = hidden(obj("menu_bg", 0, 0));
		art(mb.bg);
		mb.star = new GameObject[3];
		for (int i = 0; i < 3; i++)
		{
			GameObject star = mb.star[i] = hidden(obj("star" + i, -0.6f + 0.6f * i, 2.8f, menu.transform));
			art(star);
			star.AddComponent<starShow>().sprite = sprites("star_off", "star_on");
		}
		GameObject replay = obj("btn_replay", -1.2f, -3f);
		art(replay);
		box(replay);
		replay.AddComponent<btn_replay>();
		GameObject home = obj("btn_home", 1.2f, -3f);
		art(home);
		box(home);
		home.AddComponent<Btn_home>();
	}
}
