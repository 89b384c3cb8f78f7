// Stand-in for NGUI's TweenPosition: moves the transform's localPosition.
using UnityEngine;

public class TweenPosition : UITweener
{
	public Vector3 from, to;

	protected override void Sample(float factor)
	{
		transform.localPosition = Vector3.Lerp(from, to, factor);
	}
}
