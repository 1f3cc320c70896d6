/*
 * A singleton for the toy interlude. getThink picks a random toy, shows it in the thought bubble
 * and makes the baby cry. getToy shows the matching toy being carried for two seconds, after which
 * releaseToy hides it and returns GameOneManager to state 1.
 */
using UnityEngine;

public class ToysManager : MonoBehaviour {
	public static ToysManager current;
	public GameObject carry;
	public GameObject think;
	public item_set_sprite thinkcl;
	private item_set_sprite carrycl;
	public Sprite[] sprite;
	[HideInInspector]
	public int babyThink;
	void Start()
	{
		if (current == null) 
		{
			current = this;
		} 
		else 
		{
			Destroy (gameObject);
		}
		if (carry != null) {
			carrycl = carry.GetComponent<item_set_sprite> ();
		}

	}

	public void getToy(int id)
	{
		// The activeSelf guard ignores clicks while a toy is already carried, so only one
		// releaseToy is pending.
		if (!carry.activeSelf) 
		{
			carry.SetActive (true);
			carrycl.setSprite (sprite [id]);
			Invoke ("releaseToy", 2f);
		}
	}

	public void releaseToy()
	{
		carry.SetActive (false);
		GameOneManager.current.state = 1;
	}
		
	public void getThink()
	{
		// The integer Range excludes its upper bound, so babyThink is always a valid sprite index.
		babyThink = Random.Range (0, sprite.Length);
		thinkcl.setSprite (sprite[babyThink]);
		think.SetActive (true);
		BabyController.current.getCry ();
	}
	public void releaseThink()
	{
		think.SetActive (false);
	}
}
