// Stand-in for NGUI's label: only its text.
public class UILabel
{
	public string text;
}
