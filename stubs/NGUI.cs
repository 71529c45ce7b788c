// Stand-in for NGUI, the UI kit: its tweens (UITweener, TweenPosition, TweenAlpha) and the UITexture widget.
// The UI kit isn't here; a tween moves its factor from 0 to 1 over its duration while it is enabled.
using UnityEngine;

public abstract class UITweener : MonoBehaviour
{
	public enum Style
	{
		Once
	}

	public Style style;
	public float duration = 1;
	float factor;

	public void ResetToBeginning()
	{
		factor = 0;
		OnUpdate(0);
	}

	public void Play()
	{
		enabled = true;
	}

	protected void Update()
	{
		factor = System.Math.Min(1, factor + Time.deltaTime / duration);
		OnUpdate(factor);
		if (factor >= 1 && style == Style.Once)
			enabled = false;
	}

	protected abstract void OnUpdate(float factor);
}

public class TweenPosition : UITweener
{
	public Vector3 from, to;

	protected override void OnUpdate(float factor)
	{
		transform.localPosition = Vector3.Lerp(from, to, factor);
	}
}

public class TweenAlpha : UITweener
{
	public float from, to, value;

	protected override void OnUpdate(float factor)
	{
		value = from + (to - from) * factor;
	}
}

public class UITexture : MonoBehaviour
{
}
