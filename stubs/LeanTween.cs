// Replacement for LeanTween: each tween is moved on frame by frame by the engine and ends on its target.
using UnityEngine;

public enum LeanTweenType
{
	linear
}

public class LTDescr : MonoBehaviour
{
	public float time;
	public System.Action<float> update;
	float passed;

	/// <summary>
	/// The ease type is ignored here, so every tween runs linearly; LeanTween itself applies the
	/// chosen easing curve.
	/// </summary>
	public LTDescr setEase(LeanTweenType easeType)
	{
		return this;
	}

	void Update()
	{
		passed += Time.deltaTime;
		update(passed >= time ? 1f : passed / time);
		if (passed >= time)
		{
			Destroy(gameObject);
		}
	}
}

public static class LeanTween
{
	public static LTDescr moveY(GameObject obj, float to, float time)
	{
		float from = obj.transform.position.y;
		return tween(time, t => { Vector3 p = obj.transform.position; p.y = from + (to - from) * t; obj.transform.position = p; });
	}

	public static LTDescr moveLocalX(GameObject obj, float to, float time)
	{
		float from = obj.transform.localPosition.x;
		return tween(time, t => { Vector3 p = obj.transform.localPosition; p.x = from + (to - from) * t; obj.transform.localPosition = p; });
	}

	public static LTDescr value(GameObject obj, System.Action<Color> callback, Color from, Color to, float time)
	{
		return tween(time, t => callback(Color.Lerp(from, to, t)));
	}

	static LTDescr tween(float time, System.Action<float> update)
	{
		LTDescr descr = new GameObject("LeanTween").AddComponent<LTDescr>();
		descr.time = time;
		descr.update = update;
		return descr;
	}
}
