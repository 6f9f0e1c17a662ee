using UnityEngine;

/// <summary>
/// The character: the tile it stands on, and its death.
/// </summary>
public class csCharController : MonoBehaviour
{
    public csEventPassTile mCurrentTile;
    public bool mIsDead;

    string mDieType;

    /// <summary>
    /// Steps onto a tile, which passes its message on to the tile's event.
    /// </summary>
    public void MoveTile(csEventPassTile _tile)
    {
        mCurrentTile = _tile;
        _tile.Listener("PASSTILE");
    }

    /// <summary>
    /// The character is dead at once; its Animator gets the die trigger after the delay.
    /// </summary>
    public void CharacterDie(string _dieType, float _delay)
    {
        mIsDead = true;
        mDieType = _dieType;
        Invoke("DieAnimation", _delay);
    }

    void DieAnimation()
    {
        GetComponent<Animator>().SetTrigger(mDieType);
    }
}
