// Stand-in for NGUI's UILabel: a widget that shows text.
public class UILabel : UIWidget
{
	public string text;
}
