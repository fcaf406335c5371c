// Stand-in for the NGUI widgets that the scripts read and set: a label's text and a sprite's name.
using UnityEngine;

public class UILabel : MonoBehaviour
{
	public string text;
}

public class UISprite : MonoBehaviour
{
	public string spriteName;
}
