// Stand-in for NGUI's UITexture: a widget that shows a picture.
using UnityEngine;

public class UITexture : UIWidget
{
	public Texture mainTexture;

	/// <summary>
	/// Sizes the widget to its picture.
	/// </summary>
	public override void MakePixelPerfect()
	{
		if (mainTexture != null)
		{
			aspectRatio = (float)mainTexture.width / mainTexture.height;
			width = mainTexture.width;
			height = mainTexture.height;
		}
	}
}
