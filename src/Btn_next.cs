/*
 * A click on this object asks the shared game manager to load the next scene.
 */
using UnityEngine;

public class Btn_next : MonoBehaviour {

	void OnMouseDown () {
		GameOneManager.current.nextScene();
	}
}
