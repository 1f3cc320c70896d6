// The host's part, which Unity plays for the game: registers the scenes, loads intro, then turns
// the commands typed on standard input, one a line, into time and mouse input.
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;

public static class Host
{
	public static void Main()
	{
		Scenes.register();
		Engine.Load("intro");
		string line;
		while ((line = Console.ReadLine()) != null)
		{
			try { command(line.Split(' ', StringSplitOptions.RemoveEmptyEntries)); }
			catch (Exception e) when (e is ArgumentException || e is FormatException)
			{
				Engine.Print("error: " + e.Message);
			}
			catch (IndexOutOfRangeException)
			{
				Engine.Print("error: " + usage);
			}
		}
	}

	const string usage = "commands: wait S, click NAME, drag NAME THROUGH..., look [NAME]";

	static void command(string[] w)
	{
		if (w.Length == 0) return;
		switch (w[0])
		{
			case "wait": Engine.Wait(float.Parse(w[1], CultureInfo.InvariantCulture)); break;
			case "click": click(w[1]); break;
			case "drag": drag(w[1], w.Skip(2).ToArray()); break;
			case "look": look(w.Length > 1 ? w[1] : null); break;
			default: throw new ArgumentException("unknown command " + w[0] + "; " + usage);
		}
	}

	/// <summary>A live object of the scene by name, an active one first.</summary>
	public static GameObject find(string name)
	{
		return Engine.objects.Where(g => g.name == name).OrderBy(g => !g.activeInHierarchy).FirstOrDefault()
			?? throw new ArgumentException("no object " + name);
	}

	/// <summary>Presses and releases the mouse at the object's place.</summary>
	public static void click(string name)
	{
		Engine.Press(find(name).transform.position);
		Engine.Frame();
		Engine.Release();
		Engine.Frame();
	}

	/// <summary>Presses on the object, moves in small steps through the others' places, releases.</summary>
	public static void drag(string name, params string[] through)
	{
		Vector3 at = find(name).transform.position;
		Engine.Press(at);
		Engine.Frame();
		foreach (Vector3 to in through.Select(t => find(t).transform.position).ToArray())
		{
			int steps = Math.Max(1, (int)Math.Ceiling((to - at).magnitude / 0.1f));
			for (int i = 1; i <= steps; i++)
			{
				Engine.Move(at + (to - at) * ((float)i / steps));
				Engine.Frame();
			}
			at = to;
		}
		Engine.Release();
		Engine.Frame();
	}

	static void look(string name)
	{
		foreach (GameObject g in name == null ? Engine.objects.ToArray() : new[] { find(name) })
		{
			string line = g.name + (g.activeInHierarchy ? "" : " (hidden)") + " at " + g.transform.position;
			SpriteRenderer r = g.GetComponent<SpriteRenderer>();
			if (r != null)
			{
				line += " sprite " + (r.enabled && r.sprite != null ? r.sprite.name : "none");
				if (r.material.color.ToString() != Color.white.ToString()) line += " " + r.material.color;
			}
			Animator a = g.GetComponent<Animator>();
			if (a != null && a.state != null) line += " animator " + a.state;
			Engine.Print(line);
		}
	}
}
