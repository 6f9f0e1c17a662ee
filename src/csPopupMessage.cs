using UnityEngine;

/// <summary>
/// The message popup: its text, and the sprite of the character who speaks it.
/// </summary>
public class csPopupMessage : MonoBehaviour
{
    public UILabel mMessageLabel;
    public UISprite mCharacterSprite;
}
