// Stand-in for the NGUI UI kit: the sprite, label and button widgets, with only the values the
// scripts set and read. Nothing is drawn.
using UnityEngine;

public class UISprite : Behaviour
{
	public string spriteName;
	public float fillAmount = 1;
	public Color color;
}

public class UILabel : Behaviour
{
	public string text = "";
}

public class UIButton : Behaviour
{
}
