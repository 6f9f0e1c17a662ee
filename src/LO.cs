using System.Collections.Generic;
using System.Xml.Linq;
using UnityEngine;

/// <summary>
/// The texts shown to the player, from the string table in Resources; a key that is not in the
/// table comes back as it is.
/// </summary>
public class LO
{
    static Dictionary<string, string> sTable;

    public static string String(string _key)
    {
        if (sTable == null)
        {
            sTable = new Dictionary<string, string>();
            foreach (XElement tText in XDocument.Parse(Resources.Load<TextAsset>("StringTable").text).Root.Elements())
            {
                sTable[(string)tText.Attribute("key")] = tText.Value;
            }
        }
        string tValue;
        return sTable.TryGetValue(_key, out tValue) ? tValue : _key;
    }

    public static string SysString(string _key)
    {
        return String(_key);
    }
}
