using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Takes a tag with its parameters; tiles, popups and buttons call each other back through it.
/// </summary>
public class csEventReceiver : MonoBehaviour
{
    public virtual void Listener(string _tag = "", Dictionary<string, string> _info = null)
    {
    }
}
