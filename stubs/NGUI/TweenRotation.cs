// Stand-in for NGUI's TweenRotation: moves the transform's localEulerAngles.
using UnityEngine;

public class TweenRotation : UITweener
{
	public Vector3 from, to;

	protected override void Sample(float factor)
	{
		transform.localEulerAngles = Vector3.Lerp(from, to, factor);
	}
}
