using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The game data: string flags ("Y" once a thing is done) and the items held, in the order got.
/// </summary>
public class csInfoController : MonoBehaviour
{
    public List<PlayerItemInfo> mItemList = new List<PlayerItemInfo>();

    Dictionary<string, string> mStringData = new Dictionary<string, string>();

    public string GetStringData(string _key)
    {
        string tValue;
        mStringData.TryGetValue(_key, out tValue);
        return tValue;
    }

    public void SetStringData(string _key, string _value)
    {
        mStringData[_key] = _value;
    }

    public void AddItemCount(string _itemID, string _count)
    {
        PlayerItemInfo tItem = mItemList.Find(x => x.mItemID == _itemID);
        if (tItem == null)
        {
            tItem = new PlayerItemInfo();
            tItem.mItemID = _itemID;
            mItemList.Add(tItem);
        }
        tItem.mCount += int.Parse(_count);
    }

    /// <summary>
    /// An item whose count comes to 0 is no longer held.
    /// </summary>
    public void SubItemCount(string _itemID, string _count)
    {
        PlayerItemInfo tItem = mItemList.Find(x => x.mItemID == _itemID);
        if (tItem == null)
        {
            return;
        }
        tItem.mCount -= int.Parse(_count);
        if (tItem.mCount <= 0)
        {
            mItemList.Remove(tItem);
        }
    }
}
