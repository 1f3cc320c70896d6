/*
 * Opens an external store page when the object is clicked.
 */
using UnityEngine;

public class More : MonoBehaviour {

	void OnMouseDown () {
		Application.OpenURL("https://play.google.com/store/apps/developer?id=Selvelio+Studio");
	}
}
