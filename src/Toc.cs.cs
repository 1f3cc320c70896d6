/*
 * One hair strand. It holds straight and curly sprite sets plus highlighted "_chon" variants, all
 * indexed by currentId. Trigger contacts in state 1 cut it, curl it or straighten it. Clicks
 * select it through TocController, and when it is selected OnSetColor tints it with
 * ColorCode.currentColor. color, xoan and currentId are read later by TocController.nextScene.
 */
using UnityEngine;

public class Toc : MonoBehaviour {
	public Sprite[] tocthang;
	public Sprite[] tocxoan;
	public Sprite[] tocthang_chon;
	public Sprite[] tocxoan_chon;
	public int id;

	private SpriteRenderer render;

	[HideInInspector]
	public int currentId;
	[HideInInspector]
	public bool xoan;
	[HideInInspector]
	public Color color;
	private bool canSetColor;
	[HideInInspector]
	public bool canCut = true;
	void Start()
	{
		render = GetComponent<SpriteRenderer> ();
		color = Color.white;
		xoan = false;
		currentId = 0;
		canCut = true;
	}
	public void getTocXoan()
	{

		// A particle plays only when the style actually changes, but the sprite is always
		// reassigned.
		if(!xoan)
		{
			xoan = true;
			GM.current.getParticle (0, transform.position);
		}
		render.sprite = tocxoan[currentId];
	}
	public void getTocThang()
	{
		if(xoan)
		{
			xoan = false;
			GM.current.getParticle (0, transform.position);
		}
		render.sprite = tocthang[currentId];
	}

	public void getCutToc()
	{
		currentId += 1;
		// The cut is capped at the last index. With four sprites, cuts reach ids 1 and 2 with
		// particles; the third lands on 3, clears canCut and plays none, and later cuts stay at 3.
		// The other three arrays need at least as many entries as tocthang.
		if (currentId >= tocthang.Length-1) 
		{
			currentId = tocthang.Length-1;
			canCut = false;
		}
		else
		{
			GM.current.getParticle (0, transform.position);
		}



		if (xoan) {
			render.sprite = tocxoan [currentId];
		} else {
			render.sprite = tocthang [currentId];
		}

		TocController.current.checkCut ();
	}
	void OnTriggerEnter2D(Collider2D coli)
	{
		// Collisions are ignored outside state 1.
		if (GameOneManager.current.state == 1) 
		{
			if (coli.gameObject.tag == "Keo") 
			{
				getCutToc ();
			} 
			else if (coli.gameObject.tag == "Xoan") 
			{
				getTocXoan ();
			}
			else if (coli.gameObject.tag == "Luoc") 
			{
				getTocThang ();
			}
			
		}
	}
	public void OnSetColor()
	{
		if (canSetColor) 
		{
			color = ColorCode.currentColor;
			render.material.color = color;
		}
	}
	void OnMouseDown()
	{
		TocController.current.getToc (id);
	}

	public void setCanSetColor(bool bo)
	{
		canSetColor = bo;
		// The highlighted variant marks the selected strand; the plain one is restored when it is
		// deselected.
		if (bo) 
		{
			if (xoan) {
				render.sprite = tocxoan_chon [currentId];
			} else {
				render.sprite = tocthang_chon [currentId];
			}
		}
		else
		{
			if (xoan) {
				render.sprite = tocxoan [currentId];
			} else {
				render.sprite = tocthang [currentId];
			}
		}
	}
}
