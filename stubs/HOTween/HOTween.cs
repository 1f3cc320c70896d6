// Small working replacement of the HOTween tween library (Holoville), which no registry serves:
// tweens Vector3 properties of an object each frame, with eases, loops, OnComplete and Kill,
// from an updater object of its own that survives scene loads.
using System;
using System.Collections.Generic;
using Holoville.HOTween.Core;
using UnityEngine;

namespace Holoville.HOTween
{
	public enum EaseType { Linear, EaseInOutBack }
	public enum LoopType { Restart, Yoyo }

	public class TweenParms
	{
		internal List<KeyValuePair<string, Vector3>> props = new List<KeyValuePair<string, Vector3>>();
		internal EaseType ease = EaseType.Linear;
		internal int loops = 1;
		internal LoopType loopType = LoopType.Restart;
		internal Action onComplete;

		/// <summary>A Vector3 property of the target; for rotation, euler angles.</summary>
		public TweenParms Prop(string p_propName, Vector3 p_endVal) { props.Add(new KeyValuePair<string, Vector3>(p_propName, p_endVal)); return this; }
		public TweenParms Ease(EaseType p_easeType) { ease = p_easeType; return this; }
		/// <summary>-1 loops for ever.</summary>
		public TweenParms Loops(int p_loops) { loops = p_loops; return this; }
		public TweenParms Loops(int p_loops, LoopType p_loopType) { loops = p_loops; loopType = p_loopType; return this; }
		public TweenParms OnComplete(Action p_function) { onComplete = p_function; return this; }
	}

	public static class HOTween
	{
		static List<Tweener> tweens = new List<Tweener>();
		static GameObject updater;

		public static Tweener To(object p_target, float p_duration, TweenParms p_parms)
		{
			if (updater == null)
			{
				updater = new GameObject("HOTween");
				updater.AddComponent<Updater>();
				UnityEngine.Object.DontDestroyOnLoad(updater);
			}
			var t = new Tweener(p_target, p_duration, p_parms);
			tweens.Add(t);
			return t;
		}

		/// <summary>Kills every tween of the target and returns how many.</summary>
		public static int Kill(object p_target)
		{
			return tweens.RemoveAll(t => t.target == p_target);
		}

		internal static void update(float dt)
		{
			foreach (Tweener t in tweens.ToArray())
			{
				if (!tweens.Contains(t)) continue;
				bool gone = t.target is UnityEngine.Object o && o == null;
				if (gone || t.step(dt))
				{
					tweens.Remove(t);
					if (!gone) t.parms.onComplete?.Invoke();
				}
			}
		}

		class Updater : MonoBehaviour
		{
			void Update() { HOTween.update(Time.deltaTime); }
		}
	}
}

namespace Holoville.HOTween.Core
{
	public class Tweener
	{
		internal object target;
		internal TweenParms parms;
		float duration, elapsed;
		System.Reflection.PropertyInfo[] members;
		Vector3[] from;

		internal Tweener(object target, float duration, TweenParms parms)
		{
			this.target = target;
			this.duration = duration;
			this.parms = parms;
			members = parms.props.ConvertAll(p => target.GetType().GetProperty(p.Key)).ToArray();
			from = Array.ConvertAll(members, m => get(m));
		}

		/// <summary>Advances the tween and tells whether it is complete.</summary>
		internal bool step(float dt)
		{
			elapsed += dt;
			int loop = (int)(elapsed / duration);
			bool done = parms.loops >= 0 && loop >= parms.loops;
			float t = done ? 1 : elapsed / duration - loop;
			if (done) loop = parms.loops - 1;
			if (parms.loopType == LoopType.Yoyo && loop % 2 == 1) t = 1 - t;
			t = ease(t);
			for (int i = 0; i < members.Length; i++) set(members[i], from[i] + (parms.props[i].Value - from[i]) * t);
			return done;
		}

		float ease(float t)
		{
			if (parms.ease == EaseType.Linear) return t;
			const float s = 1.70158f * 1.525f;
			t *= 2;
			if (t < 1) return 0.5f * (t * t * ((s + 1) * t - s));
			t -= 2;
			return 0.5f * (t * t * ((s + 1) * t + s) + 2);
		}

		Vector3 get(System.Reflection.PropertyInfo m)
		{
			object v = m.GetValue(target);
			return v is Quaternion q ? q.eulerAngles : (Vector3)v;
		}

		void set(System.Reflection.PropertyInfo m, Vector3 v)
		{
			m.SetValue(target, m.PropertyType == typeof(Quaternion) ? Quaternion.Euler(v) : (object)v);
		}
	}
}
