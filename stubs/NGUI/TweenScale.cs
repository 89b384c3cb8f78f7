// Stand-in for NGUI's TweenScale: moves the transform's localScale.
using UnityEngine;

public class TweenScale : UITweener
{
	public Vector3 from, to;

	protected override void Sample(float factor)
	{
		transform.localScale = Vector3.Lerp(from, to, factor);
	}
}
