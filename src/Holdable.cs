using UnityEngine;
using Holoville.HOTween;

/// <summary>
/// A tool that is picked up, dragged with the mouse and flies back to its place when let go.
/// </summary>
public abstract class Holdable : MonoBehaviour {
	private Vector3 origin;
	private bool hold;

	public abstract void Prepare();
	public abstract void StartHold();
	public abstract void Holding();
	public abstract void FinishHold();
	public abstract void EndHold();

	void Start () {
		origin = transform.position;
		Prepare ();
	}
	void OnMouseDown () {
		hold = true;
		StartHold ();
	}
	void OnMouseDrag () {
		// Drags after a release are ignored.
		if (hold) {
			Vector3 p = Camera.main.ScreenToWorldPoint (Input.mousePosition);
			p.z = origin.z;
			transform.position = p;
			Holding ();
		}
	}
	void OnMouseUp () {
		realeaseHold ();
	}
	/// <summary>
	/// Lets the tool go; EndHold runs once it is back at its place.
	/// </summary>
	public void realeaseHold () {
		if (hold) {
			hold = false;
			FinishHold ();
			TweenParms tp = new TweenParms ();
			tp.Prop ("position", origin);
			tp.OnComplete (EndHold);
			HOTween.To (transform, 0.5f, tp);
		}
	}
}
