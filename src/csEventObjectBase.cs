using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The base of the tile events: the controllers they work through, and the character that plays.
/// </summary>
public class csEventObjectBase : csEventReceiver
{
    public csInfoController mInfoController;
    public csPlayController mPlayController;
    public csCharController mCharController;

    protected string mCharType;

    public override void Listener(string _tag = "", Dictionary<string, string> _info = null)
    {
        mCharType = mInfoController.GetStringData("CharType");
    }
}
