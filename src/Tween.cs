/*
 * Static helpers that start HOTween tweens on a Transform's scale, rotation or position.
 */
using UnityEngine;
using Holoville.HOTween;

public class Tween : MonoBehaviour {

	public static void ScaleTo(Transform trans, Vector3 scale,EaseType type, int loops){
		TweenParms parms = new TweenParms ();
		parms.Prop ("localScale",scale);
		parms.Ease (type);
		parms.Loops (loops);
		
		// Every helper except the timed PositionTo overload runs for 1 second.
		HOTween.To (trans,1,parms);
	}
	public static void RotationTo(Transform trans, Vector3 angles,EaseType type){
		TweenParms parms = new TweenParms ();
		// Rotation takes no loop count, so it uses HOTween's default loop setting.
		parms.Prop ("rotation",angles);
		parms.Ease (type);
		
		
		HOTween.To (trans,1,parms);
	}
	public static void PositionTo(Transform trans, Vector3 pos, int loops, EaseType type){
		TweenParms parms = new TweenParms ();
		parms.Prop ("position",pos);
		parms.Loops (loops);
		parms.Ease (type);
		
		HOTween.To (trans,1,parms);
	}
	public static void PositionTo(Transform trans, Vector3 pos, int loops, float time){
		TweenParms parms = new TweenParms ();
		parms.Prop ("position",pos);
		// Yoyo loops play forward then backward, and the linear ease keeps the speed constant.
		parms.Loops (loops,LoopType.Yoyo);
		parms.Ease (EaseType.Linear);
		HOTween.To (trans,time,parms);
	}
	public static void stop(Transform trans){
		// Kills every tween attached to this transform, whichever helper started it.
		HOTween.Kill (trans);
	}
}
