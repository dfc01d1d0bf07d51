/*
 * Animates a GameObject's world position or local scale by adding a new SA_ValuesTween to it,
 * starting from the current value, keeping the object after completion and attaching an optional
 * completion callback.
 */
using System;
using UnityEngine;

public static class SA_TweenExtensions
{
	public static void MoveTo(this GameObject go, Vector3 position, float time, SA_EaseType easeType = SA_EaseType.linear, Action OnCompleteAction = null) {
		SA_ValuesTween tween = go.AddComponent<SA_ValuesTween>();
		tween.DestoryGameObjectOnComplete = false;
		
		tween.VectorTo(go.transform.position, position, time, easeType);
		tween.OnComplete += OnCompleteAction;
	}
	
	
	public static void ScaleTo(this GameObject go, Vector3 scale, float time, SA_EaseType easeType = SA_EaseType.linear, Action OnCompleteAction = null) {
		SA_ValuesTween tween = go.AddComponent<SA_ValuesTween>();
		tween.DestoryGameObjectOnComplete = false;
		
		tween.ScaleTo(go.transform.localScale, scale, time, easeType);
		tween.OnComplete += OnCompleteAction;
	}
	
	
}
