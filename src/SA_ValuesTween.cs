using System;
using UnityEngine;

/// <summary>
/// One tween on its object: moves the world position, or the local scale, from a value to another
/// over a time of game time, ends exactly there, calls OnComplete once and removes itself.
/// </summary>
public class SA_ValuesTween : MonoBehaviour
{
	public event Action OnComplete = delegate {};
	public bool DestoryGameObjectOnComplete = true;

	private Vector3 _from;
	private Vector3 _to;
	private float _time;
	private float _elapsed = 0f;
	private bool _scale = false;

	public void VectorTo(Vector3 from, Vector3 to, float time, SA_EaseType easeType) {
		Begin(from, to, time, false);
	}

	public void ScaleTo(Vector3 from, Vector3 to, float time, SA_EaseType easeType) {
		Begin(from, to, time, true);
	}

	private void Begin(Vector3 from, Vector3 to, float time, bool scale) {
		_from = from;
		_to = to;
		_time = time;
		_scale = scale;
	}

	void Update() {
		_elapsed += Time.deltaTime;
		// linear, the only ease type
		float t = Mathf.Clamp01(_elapsed / _time);
		Vector3 value = t < 1f ? _from + (_to - _from) * t : _to;
		if (_scale) {
			transform.localScale = value;
		} else {
			transform.position = value;
		}

		if (t >= 1f) {
			OnComplete();
			if (DestoryGameObjectOnComplete) {
				Destroy(gameObject);
			} else {
				Destroy(this);
			}
		}
	}
}
