// Stand-in for NGUI's UITweener, the base of the tweens: each frame that it is enabled it moves its
// value from 'from' towards 'to' (or back) over 'duration' seconds, and stops at the end. Turning it
// off freezes it where it is.
using UnityEngine;

public abstract class UITweener : MonoBehaviour
{
	public float duration = 1;

	float factor;

	bool forward = true;

	public void PlayForward()
	{
		forward = true;
		enabled = true;
	}

	public void PlayReverse()
	{
		forward = false;
		enabled = true;
	}

	/// <summary>
	/// Back to the start of the current direction.
	/// </summary>
	public void ResetToBeginning()
	{
		factor = forward ? 0 : 1;
		Sample(factor);
	}

	void Update()
	{
		factor = Mathf.Clamp01(factor + (forward ? Time.deltaTime : -Time.deltaTime) / duration);
		Sample(factor);
		if (factor == (forward ? 1 : 0))
		{
			enabled = false;
		}
	}

	protected abstract void Sample(float factor);
}
