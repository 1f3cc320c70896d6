/*
 * Shows the sound on or off icon and toggles the global mute when clicked.
 */
using UnityEngine;

public class Sound : MonoBehaviour {
	private SpriteRenderer render;
	public Sprite[] sprite;

	void Start () {
		render = GetComponent<SpriteRenderer> ();
		if (paraGlobal.sound) {
			// sprite[0] is the on icon and sprite[1] the off icon.
			render.sprite = sprite[0];
		}else{
			render.sprite = sprite[1];
		}
	}
	
	void OnMouseDown(){
		if(paraGlobal.sound){
			paraGlobal.sound = false;
			render.sprite = sprite[1];
			// AudioListener.volume mutes or restores all audio; the static flag keeps the choice
			// across scenes.
			AudioListener.volume = 0;			
		}else{
			render.sprite = sprite[0];
			paraGlobal.sound = true;
			AudioListener.volume = 1;
		}
	}
}
