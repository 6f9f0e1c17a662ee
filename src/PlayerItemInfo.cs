/// <summary>
/// An item held and how many of it.
/// </summary>
public class PlayerItemInfo
{
    public string mItemID;
    public int mCount;
}
