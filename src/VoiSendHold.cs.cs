/*
 * A simpler Holdable: no dimming, bg or Animator. EndHold starts the one-second sprite cycle only
 * when GameOneManager's step is 2, and StartHold stops it. Prepare must run first to assign
 * render.
 */
using UnityEngine;
using System.Collections;

public class VoiSendHold : Holdable {
	public Sprite[] sprite;
	private int currentFrame;
	private SpriteRenderer render;
	private bool nhapnhay;

	public override void Prepare()
	{
		render = GetComponent<SpriteRenderer>();
	}

	public override void StartHold()
	{
		Normal ();
	}
	public override void Holding()
	{
	}
	public override void FinishHold()
	{
	}
	public override void EndHold()
	{
		if (GameOneManager.current.step == 2) 
		{
			Nhapnhay ();
		}
	}


	public void Nhapnhay()
	{
		if (!nhapnhay) 
		{
			nhapnhay = true;
			StopCoroutine("changeSprite");
			StartCoroutine("changeSprite");
		}
	}
	public void Normal()
	{
		nhapnhay = false;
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
		// When the loop ends it shows frame 0; an empty sprite array throws here.
		currentFrame = 0;
		render.sprite = sprite[currentFrame];

	}

}
