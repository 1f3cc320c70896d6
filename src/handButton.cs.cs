/*
 * A click while hands is hidden, in state 1 and on step 2, hides the hint, shows hands and calls
 * NextStep three seconds later; while hands is shown, further clicks schedule nothing.
 */
using UnityEngine;

public class handButton : MonoBehaviour {
	public GameObject hands;

	void OnMouseDown()
	{
		if (!hands.activeSelf && GameOneManager.current.state == 1 && GameOneManager.current.step == 2) 
		{
			HintController.current.hide ();
			hands.SetActive (true);
			Invoke ("handOK", 3f);
		}
	}

	public void handOK()
	{
		GameOneManager.current.NextStep ();
	}

}
