using UnityEngine;
using Holoville.HOTween;

public class HoTweenObject : MonoBehaviour {
	public EaseType type = EaseType.EaseInOutBack;
}
