/*
 * Shows the menu background, plays the MoveIn intro and then reveals the stars one at a time.
 */
using UnityEngine;

public class menuBase : MonoBehaviour {
	public GameObject[] star;
	public Sprite[] sprite;
	public SpriteRenderer render;

	private MoveIn move;
	private int nstar;
	private int currentStar;
	public GameObject bg;

	public static menuBase current;

	void Start () {
		move = GetComponent<MoveIn> ();
		if (current == null) {
			current = this;
		}else{
			Destroy(gameObject);
			return;
		}
		getMenu ();
	}
	public void getMenu(){
		bg.SetActive(true);
		currentStar = 0;
		// With nstar fixed at 3, the star array needs at least three entries.
		nstar = 3;
		move.StartAnimationIn ();
		if (nstar == 0) {
				render.sprite = sprite[0];			
		}
		// The first star appears 1 second after the menu opens.
		Invoke("showStar", 1);
	}
	public void showStar(){
		// Each call reveals one star and schedules the next after 0.5 seconds, so three stars show
		// at 1, 1.5 and 2 seconds.
		if (currentStar < nstar) {
			star[currentStar].SetActive(true);
			currentStar++;
			Invoke("showStar",0.5f);
		} 
	}
	public void animationIn(){
		move.StartAnimationIn ();
	}
	public void animationOut(){
		move.StartAnimationOut ();
	}
}
