/*
 * Keeps one shared instance that switches the baby's face animation to fun or crying and plays the
 * matching sound clip.
 */
using UnityEngine;

public class BabyController : MonoBehaviour {
	public static BabyController current;
	public Animator ani;

	void Start () {
		if (current == null) {
			current = this;		
		}else{
			Destroy (gameObject);
		}
	}

	public void getFun(){
		// Layer -1 and time 0 restart the state from its beginning even if it is already playing.
		ani.Play ("face_fun", -1, 0f);
		AudioContainer.current.play (2);
	}
	public void getCry(){
		ani.Play ("face_cry", -1, 0f);
		AudioContainer.current.play (1);
	}
}
