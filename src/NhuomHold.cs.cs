/*
 * A dye tool that is clicked rather than held. A click while colorcode is hidden selects toc index
 * 1 through TocController and shows colorcode; repeat clicks do nothing until colorcode is hidden
 * again. Blinking and dimming work as in the Holdable tools, and render must come from Start
 * before either is used.
 */
using UnityEngine;
using System.Collections;

public class NhuomHold : MonoBehaviour {
	public Sprite[] sprite;
	public GameObject colorcode;
	private int currentFrame;
	private SpriteRenderer render;
	private bool nhapnhay;
	public Animator ani;
	public int step = 1;

	void Start()
	{
		render = GetComponent<SpriteRenderer> ();
		nonEnable ();
	}

	void OnMouseDown()
	{
		if (!colorcode.activeSelf) {
			TocController.current.getToc (1);
			colorcode.SetActive (true);
		}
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
		render.sprite = sprite[currentFrame];

	}

}
