// Stand-in for LeanTween, which is not here: moves localPosition over game time with an ease,
// one step each frame of Host.
using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// This stub has only two ease types; LeanTween itself has many more, such as easeOutQuad.
/// </summary>
public enum LeanTweenType { linear, easeInOutSine }

public class LTDescr {
	internal GameObject obj;
	internal bool is_y;
	internal float from, to, time, passed;
	internal LeanTweenType ease;
	public LTDescr setEase(LeanTweenType ease){
		this.ease = ease;
		return this;
	}
}

public static class LeanTween {
	internal static List<LTDescr> tweens = new List<LTDescr>();

	public static LTDescr moveLocalX(GameObject obj, float to, float time){
		return Add(obj, false, to, time);
	}
	public static LTDescr moveLocalY(GameObject obj, float to, float time){
		return Add(obj, true, to, time);
	}
	public static bool isTweening(GameObject obj){
		return tweens.Exists(d => d.obj == obj);
	}
	static LTDescr Add(GameObject obj, bool is_y, float to, float time){
		Vector3 pos = obj.transform.localPosition;
		LTDescr d = new LTDescr { obj = obj, is_y = is_y, from = is_y ? pos.y : pos.x, to = to, time = time };
		tweens.Add(d);
		return d;
	}
	internal static void Update(float dt){
		foreach(LTDescr d in tweens.ToArray()){
			d.passed = Math.Min(d.passed + dt, d.time);
			float t = d.passed / d.time;
			if(d.ease == LeanTweenType.easeInOutSine) t = (1 - (float)Math.Cos(Math.PI * t)) / 2;
			Vector3 pos = d.obj.transform.localPosition;
			if(d.is_y) pos.y = d.from + (d.to - d.from) * t;
			else pos.x = d.from + (d.to - d.from) * t;
			d.obj.transform.localPosition = pos;
			if(d.passed >= d.time || d.obj.destroyed) tweens.Remove(d);
		}
	}
}
