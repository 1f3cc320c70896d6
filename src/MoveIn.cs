using UnityEngine;
using Holoville.HOTween;

/// <summary>
/// Moves its object in from off screen to its place, and back out.
/// </summary>
public class MoveIn : HoTweenObject {
	public Vector3 offScreen = new Vector3 (0, 10, 0);
	public float time = 0.5f;
	private Vector3 place;

	void Awake () {
		place = transform.position;
	}
	public void StartAnimationIn () {
		transform.position = place + offScreen;
		moveTo (place);
	}
	public void StartAnimationOut () {
		moveTo (place + offScreen);
	}
	void moveTo (Vector3 pos) {
		TweenParms tp = new TweenParms ();
		tp.Prop ("position", pos);
		tp.Ease (type);
		HOTween.To (transform, time, tp);
	}
}
