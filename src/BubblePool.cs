/*
 * Gathers the Bubble on each direct child and answers whether all of them share one state value.
 * Bubble triggers call these checks after each change to decide when the game step is complete.
 */
using UnityEngine;
using System.Collections.Generic;

public class BubblePool : MonoBehaviour {
	public static BubblePool current;
	private List<Bubble> list;
	private bool showAll;
	private bool clearAll;

	void Start () {
		if (current == null) {
			current = this;
		}else{
			Destroy (gameObject);
		}
		// Runs after the singleton check in the same Start call.
		init ();
	}
	
	public void init(){
		list = new List<Bubble> ();
		// Only direct children are visited, not deeper descendants.
		foreach (Transform child in transform) {
			Bubble temp = child.gameObject.GetComponent<Bubble>();
			list.Add(temp);
		}
	}
	/// <summary>
	/// True when every bubble is in state 0; an empty list also returns true.
	/// </summary>
	public bool checkAllItemsOne(){
		for(int i = 0; i < list.Count; i++){
			Debug.Log (list[i].state);
			if(list[i].state != 0)
				return false;
		}
		return true;
	}
	/// <summary>
	/// Same test for state 1.
	/// </summary>
	public bool checkAllItemsTwo(){
		for(int i = 0; i < list.Count; i++){
			if(list[i].state != 1)
				return false;
		}
		return true;
	}
	/// <summary>
	/// Same test for state 2.
	/// </summary>
	public bool checkAllItemsThree(){
		for(int i = 0; i < list.Count; i++){
			if(list[i].state != 2)
				return false;
		}
		return true;
	}
}
