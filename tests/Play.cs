// What every test shares: a fresh world with the example's scenes, the lines the engine prints,
// and the player's moves through the host.
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class Play
{
	protected List<string> said = new List<string>();
	protected static readonly string[] bubbles = { "bubble0", "bubble1", "bubble2" };

	public Play()
	{
		foreach (GameObject g in Engine.objects.ToArray()) Object.Destroy(g);
		Scenes.register();
		Engine.Print = said.Add;
		paraGlobal.sound = true;
		paraGlobal.EnableParticle = true;
		AudioListener.volume = 1;
	}

	protected static void load(string scene) { Engine.Load(scene); }
	protected static void wait(float seconds) { Engine.Wait(seconds); }
	protected static void click(string name) { Host.click(name); }
	protected static void drag(string name, params string[] through) { Host.drag(name, through); }
	protected static GameObject find(string name) { return Host.find(name); }
	protected static T get<T>(string name) { return find(name).GetComponent<T>(); }
	protected static string sprite(string name) { return get<SpriteRenderer>(name).sprite?.name; }
	protected static float alpha(string name) { return get<SpriteRenderer>(name).material.color.a; }
	protected static string anim(string name) { return get<Animator>(name).state; }
	protected static bool shown(string name) { return find(name).activeInHierarchy; }
	protected int count(string line) { return said.Count(s => s == line); }

	/// <summary>Game1 up to the end of step 1: the shampoo over every bubble.</summary>
	protected static void wash()
	{
		load("game1");
		wait(1.1f);
		drag("xabong", bubbles);
	}

	/// <summary>The hands, then the toy the baby wishes for (the wish comes at 5 s).</summary>
	protected static void massage()
	{
		click("handButton");
		wait(3.1f);
		click("toy" + ToysManager.current.babyThink);
		wait(2.1f);
	}

	/// <summary>Game1 up to step 5, where the free tools are on.</summary>
	protected static void toStep5()
	{
		wash();
		massage();
		drag("voisen", bubbles);
		wait(0.6f);
		drag("saytoc", bubbles);
		wait(0.6f);
	}
}
