/*
 * Marks one bubble spot by which tool touches it while the game manager's state is 1, and swaps or
 * hides its sprite to match. After each change it asks the pool whether every spot has reached the
 * same state, and advances the manager's step if that step matches.
 */
using UnityEngine;

public class Bubble : MonoBehaviour {
	public Sprite[] sprite;
	private SpriteRenderer render;
	/// <summary>
	/// 10 is a starting value that matches none of the pool checks (0, 1, 2), so no check passes
	/// until every spot has been touched.
	/// </summary>
	[HideInInspector] public int state = 10;

	void Start () {
		render = GetComponent<SpriteRenderer> ();
		render.enabled = false;
		state = 10;
	}
	
	void OnTriggerEnter2D(Collider2D coli){
		if (GameOneManager.current.state == 1) {
			if (coli.gameObject.tag == "Bubble") {
				AudioContainer.current.play (0);
				state = 0;
				render.enabled = true;			
				render.sprite = sprite [0];
				// The step guard stops a later step from being advanced again when bubbles are
				// touched a second time.
				if (BubblePool.current.checkAllItemsOne () && GameOneManager.current.step == 1) {
					GameOneManager.current.NextStep ();
				}
			} else if (coli.gameObject.tag == "Voisen") {
				state = 1;
				render.enabled = true;			
				render.sprite = sprite [1];
				if (BubblePool.current.checkAllItemsTwo () && GameOneManager.current.step == 3) {
					GameOneManager.current.NextStep ();
				}
			} else if (coli.gameObject.tag == "Saytoc") {
				state = 2;
				// The dryer hides the sprite instead of swapping it.
				render.enabled = false;				
				if (BubblePool.current.checkAllItemsThree () && GameOneManager.current.step == 4) {
					GameOneManager.current.NextStep ();
				}
			}
		}
	}
}
