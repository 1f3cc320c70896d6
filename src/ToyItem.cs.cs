/*
 * A clickable toy that counts only in state 2 and when its id matches the toy ToysManager picked;
 * it then carries the toy, hides the thought bubble and calls BabyController.getFun.
 */
using UnityEngine;

public class ToyItem : MonoBehaviour {
	public int id;

	void Start()
	{

	}

	void OnMouseDown()
	{
		if (ToysManager.current.babyThink == id && GameOneManager.current.state == 2) 
		{
			ToysManager.current.getToy (id);
			ToysManager.current.releaseThink ();
			BabyController.current.getFun ();
		}
	}
}
