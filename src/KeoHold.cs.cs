/*
 * Drives the scissors tool through the Holdable hooks. Prepare caches the components, dims the
 * sprite and switches the Animator off. StartHold stops any blinking, plays the "keo_cut" clip
 * with sound and hides bg. EndHold restarts blinking only when GameOneManager is on this tool's
 * step and ena is still set. Blinking pairs the ani2 "lunglinh" clip with changeSprite, which
 * cycles sprite once a second until Normal clears the flag. Prepare must run before the other
 * methods, since render, ani and sound are assigned only there.
 */
using UnityEngine;
using System.Collections;

public class KeoHold : Holdable {
	public Sprite[] sprite;
	private int currentFrame;
	private SpriteRenderer render;
	private bool nhapnhay;
	private Animator ani;
	private AudioSource sound;
	public GameObject bg;
	public Animator ani2;
	public int step = 1;
	[HideInInspector]
	public bool ena = true;

	public override void Prepare()
	{
		render = GetComponent<SpriteRenderer>();
		ani = GetComponent<Animator>();
		nonEnable ();
		sound = GetComponent<AudioSource> ();
		ani.enabled = false;
		ena = true;
	}

	public override void StartHold()
	{
		Normal ();
		ToolsManager.current.hideSomeThing ();
		ani.enabled = true;
		ani.Play ("keo_cut", -1, 0);
		ani2.Play ("normal", -1, 0);
		sound.enabled = true;
		bg.SetActive (false);
	}
	public override void Holding()
	{
	}
	public override void FinishHold()
	{
		ani.Play ("keo_normal", -1, 0);
		sound.enabled = false;
	}
	public override void EndHold()
	{
		if (GameOneManager.current.step == step && ena) 
		{
			Nhapnhay ();
		}
		// The Animator runs only between StartHold and EndHold.
		ani.enabled = false;
		sound.enabled = false;
		bg.SetActive (true);
	}


	public void Nhapnhay()
	{
		if (!nhapnhay) 
		{
			ani2.Play ("lunglinh", -1, 0);
			nhapnhay = true;
			StopCoroutine("changeSprite");
			StartCoroutine("changeSprite");
		}
	}
	public void Normal()
	{
		nhapnhay = false;
	}
	public void setEnable()
	{
		Color c = render.material.color;
		c.a = 1;
		render.material.color = c;
	}
	public void nonEnable()
	{
		Color c = render.material.color;
		c.a = 0.5f;
		render.material.color = c;
	}

	private IEnumerator changeSprite()
	{
		while (nhapnhay) 
		{
			
			currentFrame += 1;
			if (currentFrame >= sprite.Length) 
			{
				currentFrame = 0;
			}
			render.sprite = sprite[currentFrame];
			yield return new WaitForSeconds(1f);
		}
		currentFrame = 0;
		render.sprite = sprite[currentFrame];

	}

}
