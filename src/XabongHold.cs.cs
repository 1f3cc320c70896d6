/*
 * Holdable tool that swaps to sp[1] while held and back to sp[0] on FinishHold. EndHold blinks it
 * again only while GameOneManager is on step 1. Blinking plays "lunglinh" and cycles sprite once a
 * second; StartHold's Normal stops it.
 */
using UnityEngine;
using System.Collections;

public class XabongHold : Holdable {
	public Sprite[] sprite;
	private int currentFrame;
	private SpriteRenderer render;
	private bool nhapnhay;
	public Sprite[] sp;
	public GameObject bg;
	private bool isHold;
	public Animator ani;

	public override void Prepare()
	{
		render = GetComponent<SpriteRenderer>();
		nonEnable ();
	}

	public override void StartHold()
	{
		Normal ();
		bg.SetActive (false);
		render.sprite = sp [1];
		// changeSprite reads isHold so that its exit does not replace the held sprite.
		isHold = true;
		ani.Play ("normal", -1, 0);
	}
	public override void Holding()
	{
	}
	public override void FinishHold()
	{
		render.sprite = sp [0];
		isHold = false;
	}
	public override void EndHold()
	{
		if (GameOneManager.current.step == 1) 
		{
			Nhapnhay ();
		}
		bg.SetActive (true);
	}


	public void Nhapnhay()
	{
		if (!nhapnhay) 
		{
			ani.Play ("lunglinh", -1, 0);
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
		// When the loop stops because a hold began, sp[1] is left showing. Otherwise the idle
		// frame 0 is restored.
		if (!isHold) 
		{
			render.sprite = sprite [currentFrame];
		}

	}

}
