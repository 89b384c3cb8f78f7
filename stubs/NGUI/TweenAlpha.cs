// Stand-in for NGUI's TweenAlpha: fades 'value', the opacity, from 'from' to 'to'.
public class TweenAlpha : UITweener
{
	public float from = 1, to = 1, value = 1;

	protected override void Sample(float factor)
	{
		value = from + (to - from) * factor;
	}
}
