/*
 * Shows one message popup at a time, one text per tap, and routes the buttons' taps back to
 * whoever asked. OpenPopup stores the popup, a copy of its texts, its receiver and its tag, then
 * shows the first text. Each MessageButtonAction shows the next text, and once none are left it
 * closes the popup and calls the receiver with the tag. Action choices keep their own receiver and
 * tag and are answered through Listener's "ButtonClickAction". Update copies the item list into
 * the inventory buttons every frame, and an inventory tap sends "ITEMUSE" to the event of the tile
 * the character stands on.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Shows the popups and takes the buttons' events. Each popup calls its receiver back with its
/// tag when the player taps it closed; an action popup sends the choice as "RESULT".
/// </summary>
public class csPlayController : csEventReceiver
{
    public csPopupController mPopupController;
    public csPopupCenterMessage mCenterMessage;
    public csActionButtonItem[] mActionButtons;
    public csInventoryButtonItem[] mInventoryButtons;
    public GameObject mBlackCover;
    public csInfoController mInfoController;
    public csCharController mCharController;

    /// <summary>
    /// Null when no popup is open; taps are then ignored.
    /// </summary>
    GameObject mOpenPopup;
    UILabel mOpenLabel;
    List<string> mPopupTexts;
    csEventReceiver mPopupReceiver;
    string mPopupTag;
    /// <summary>
    /// Kept apart from the popup's receiver, so a choice can stay pending while message popups open
    /// and close.
    /// </summary>
    csEventReceiver mActionReceiver;
    string mActionTag;

    // Update is called once per frame
    void Update()
    {
        // Rebuilt every frame from the list. With three items, buttons 0 to 2 show them with
        // indexes "0" to "2" and buttons 3 to 7 are hidden; when an item runs out, the later items
        // each move down a button.
        List<PlayerItemInfo> tItems = mInfoController.mItemList;
        for (int i = 0; i < mInventoryButtons.Length; i++)
        {
            csInventoryButtonItem tButton = mInventoryButtons[i];
            tButton.gameObject.SetActive(i < tItems.Count);
            if (i < tItems.Count)
            {
                tButton.mItemInfo = tItems[i];
                // The label gets the item's text from the string table, while the icon is named by
                // the item ID itself.
                tButton.mItemNameLabel.text = LO.String(tItems[i].mItemID);
                tButton.mItemIcon.spriteName = tItems[i].mItemID;
                tButton.mCountLabel.text = tItems[i].mCount.ToString();
                tButton.mCurrentIndex = i.ToString();
            }
        }
    }

    public void ShowMessagePopup(string _text, csEventReceiver _receiver, string _tag)
    {
        ShowUserMessagePopup(new List<string> { _text }, _receiver, _tag);
    }

    public void ShowCharacterMessagePopup(string _text, string _spriteName, csEventReceiver _receiver, string _tag)
    {
        ShowMessagePopup(_text, _receiver, _tag);
        // The sprite is set after ShowMessagePopup because ShowUserMessagePopup hides it; the
        // other order would leave it hidden.
        mPopupController.mMessageController.mCharacterSprite.spriteName = _spriteName;
        mPopupController.mMessageController.mCharacterSprite.gameObject.SetActive(true);
    }

    /// <summary>
    /// Shows the texts one a tap, and calls back after the last.
    /// </summary>
    public void ShowUserMessagePopup(List<string> _texts, csEventReceiver _receiver, string _tag)
    {
        csPopupMessage tMessage = mPopupController.mMessageController;
        tMessage.mCharacterSprite.gameObject.SetActive(false);
        OpenPopup(tMessage.gameObject, tMessage.mMessageLabel, _texts, _receiver, _tag);
    }

    public void ShowCenterMessageSingle(string _text, csEventReceiver _receiver, string _tag)
    {
        OpenPopup(mCenterMessage.gameObject, mCenterMessage.mMessageLabel, new List<string> { _text }, _receiver, _tag);
    }

    void OpenPopup(GameObject _popup, UILabel _label, List<string> _texts, csEventReceiver _receiver, string _tag)
    {
        // The popup being replaced is hidden without calling its receiver back.
        if (mOpenPopup != null)
        {
            mOpenPopup.SetActive(false);
        }
        mOpenPopup = _popup;
        mOpenLabel = _label;
        // Copied, so the removals in MessageButtonAction leave the caller's list as it was.
        mPopupTexts = new List<string>(_texts);
        mPopupReceiver = _receiver;
        mPopupTag = _tag;
        _popup.SetActive(true);
        // Shows the first text at once. With texts a and b, opening shows a, a tap shows b, and
        // the next tap closes the popup and calls back. An empty list closes and calls back
        // immediately.
        MessageButtonAction();
    }

    /// <summary>
    /// The player's tap on the open popup: its next text, else it closes and calls back.
    /// </summary>
    public void MessageButtonAction()
    {
        if (mOpenPopup == null)
        {
            return;
        }
        if (mPopupTexts.Count > 0)
        {
            mOpenLabel.text = mPopupTexts[0];
            mPopupTexts.RemoveAt(0);
            return;
        }
        mOpenPopup.SetActive(false);
        // Cleared before the callback, so a popup the receiver opens from it stays the open one
        // rather than being cleared here.
        mOpenPopup = null;
        mPopupReceiver.Listener(mPopupTag);
    }

    /// <summary>
    /// One action button a choice, the others hidden.
    /// </summary>
    public void ShowActionPopup(List<string> _list, csEventReceiver _receiver, string _tag)
    {
        // A new action popup replaces any receiver still waiting, and list entries past the last
        // button are dropped.
        mActionReceiver = _receiver;
        mActionTag = _tag;
        for (int i = 0; i < mActionButtons.Length; i++)
        {
            mActionButtons[i].gameObject.SetActive(i < _list.Count);
            if (i < _list.Count)
            {
                mActionButtons[i].mDescLabel.text = _list[i];
                mActionButtons[i].mCurrentIndex = i.ToString();
            }
        }
    }

    public void EnableBlackCoverUnderUI(csEventReceiver _receiver, string _tag)
    {
        // The receiver is called within this same call, not after any frame.
        mBlackCover.SetActive(true);
        _receiver.Listener(_tag);
    }

    public void DisableBlackCoverUnderUI(csEventReceiver _receiver, string _tag)
    {
        mBlackCover.SetActive(false);
        _receiver.Listener(_tag);
    }

    public override void Listener(string _tag = "", Dictionary<string, string> _info = null)
    {
        if (_tag == "ButtonClickAction")
        {
            foreach (csActionButtonItem tButton in mActionButtons)
            {
                // Every button is hidden before the callback, so the receiver can show a new set;
                // _info must hold INDEX.
                tButton.gameObject.SetActive(false);
            }
            Dictionary<string, string> tResult = new Dictionary<string, string>();
            tResult.Add("RESULT", _info["INDEX"]);
            mActionReceiver.Listener(mActionTag, tResult);
        }
        else if (_tag == "InventoyButtonClick")
        {
            int tIndex = int.Parse(_info["INDEX"]);
            for (int i = 0; i < mInventoryButtons.Length; i++)
            {
                // Only the tapped button is marked selected.
                mInventoryButtons[i].ItemIsSelected(i == tIndex);
            }
            // The item is used on the event of the tile the character stands on.
            csEventPassTile tTile = mCharController.mCurrentTile;
            // Off a tile, a tap only selects the item.
            if (tTile != null)
            {
                Dictionary<string, string> tItem = new Dictionary<string, string>();
                // The item comes from the button's mItemInfo, set by the last Update.
                tItem.Add("ITEM", mInventoryButtons[tIndex].mItemInfo.mItemID);
                tTile.mTileController.Listener("ITEMUSE", tItem);
            }
        }
    }
}
