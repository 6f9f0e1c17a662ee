// Stand-in for NGUI's widgets, which can't be had here: only the members that the game's scripts set.
using UnityEngine;

public class UILabel : MonoBehaviour
{
    public string text;
}

public class UISprite : MonoBehaviour
{
    public string spriteName;
}
