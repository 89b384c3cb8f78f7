// Stand-in for NGUI's UIWidget, the base of what the UI toolkit draws: a size that may keep the
// aspect ratio of its content.
using UnityEngine;

public class UIWidget : MonoBehaviour
{
	public enum AspectRatioSource
	{
		Free,
		BasedOnHeight,
	}

	public AspectRatioSource keepAspectRatio;

	public int width = 100;

	public float aspectRatio = 1;

	int mHeight = 100;

	public int height
	{
		get { return mHeight; }
		set
		{
			mHeight = value;
			if (keepAspectRatio == AspectRatioSource.BasedOnHeight)
			{
				width = Mathf.RoundToInt(value * aspectRatio);
			}
		}
	}

	public virtual void MakePixelPerfect()
	{
	}
}
