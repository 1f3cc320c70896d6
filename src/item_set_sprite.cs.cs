/*
 * Sets a sprite on its own SpriteRenderer. setSprite fetches the renderer itself because
 * ToysManager.getToy calls it right after activating the object, which can be before Start has
 * run.
 */
using UnityEngine;

public class item_set_sprite : MonoBehaviour {
	private SpriteRenderer render;
	void Start()
	{
		render = GetComponent<SpriteRenderer> ();
	}

	public void setSprite(Sprite s)
	{
		if (render == null) 
		{
			render = GetComponent<SpriteRenderer> ();
		}
		render.sprite = s;
	}
}
