/*
 * Each time the object is enabled, it schedules itself to be deactivated after time seconds.
 */
using UnityEngine;

public class Visible : MonoBehaviour {
	public float time;

	void OnEnable()
	{
		Invoke ("Visi", time);
	}

	public void Visi()
	{
		gameObject.SetActive (false);
	}
}
