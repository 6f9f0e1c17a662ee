/*
 * Handles the wardrobe tile, which only Demian can open, by using the rusty sword. The sword is
 * consumed, mHideObj is hidden, and an offer of puzzle piece 3 follows. Later ACTIONs either
 * re-offer the piece until it is taken or show a plain message. Priscilla only ever sees the same
 * message as an unopened wardrobe.
 */
using System.Collections.Generic;
using UnityEngine;

public class csTileEvent_1_1_Wardrobe : csEventObjectBase
{
    public GameObject mHideObj;

    public csTileEvent_1_1_Wardrobe()
    {

    }

    public override void Listener(string _tag = "", Dictionary<string, string> _info = null)
    {
        base.Listener(_tag, _info);
        if (_tag == "ACTION")
        {
            csBGMManager.PlayEffect("sound_1_66_wardrobe_close");

            if (mCharType == "Demian")
            {
                string tUse_item_1_2_rusty_sword = mInfoController.GetStringData("Use_item_1_2_rusty_sword");
                if (tUse_item_1_2_rusty_sword == "Y")
                {
                    string tGet_item_1_1_puzzle3 = mInfoController.GetStringData("Get_item_1_1_puzzle3");
                    if (tGet_item_1_1_puzzle3 != "Y")
                    {
                        // Goes straight to the take-or-leave choice without a popup, so the piece
                        // stays on offer until GetItem sets its flag.
                        Listener("AskGet");
                    }
                    else
                    {
                        mPlayController.ShowMessagePopup(LO.String("text_1_1_9"), this, "Not");
                    }
                }
                else
                {
                    mPlayController.ShowMessagePopup(LO.String("text_1_1_2"), this, "Not");
                }
            }
            else if (mCharType == "Priscilla")
            {
                mPlayController.ShowMessagePopup(LO.String("text_1_1_2"), this, "Not");
            }
        }
        else if (_tag == "ITEMUSE")
        {
            string tItem = _info["ITEM"];
            if (tItem == "item_1_2_rusty_sword")
            {
                // Priscilla using the sword gets no response and keeps the item.
                if (mCharType == "Demian")
                {
                    csBGMManager.PlayEffect("sound_1_15_artist_cutting_cabbage");

                    List<string> tList = new List<string>();
                    tList.Add(LO.String("text_1_1_8"));
                    tList.Add(LO.String("text_1_1_10"));
                    // Both texts are shown before AskGet. The sword is removed and its flag set in
                    // this same call, so a later ACTION goes to the Get branch.
                    mPlayController.ShowUserMessagePopup(tList, this, "AskGet");

                    mInfoController.SubItemCount("item_1_2_rusty_sword", "1");
                    mInfoController.SetStringData("Use_item_1_2_rusty_sword", "Y");
                    mHideObj.SetActive(false);
                }
            }
        }
        else if (_tag == "AskGet")
        {
            List<string> tList = new List<string>();
            tList.Add(LO.SysString("sys_event_item_get"));
            tList.Add(LO.SysString("sys_event_nothing"));
            mPlayController.ShowActionPopup(tList, this, "GetItem");
        }
        else if (_tag == "GetItem")
        {
            // Only RESULT "0" grants the piece, and _info must hold RESULT.
            string tResult = _info["RESULT"];
            if (tResult == "0")
            {
                mInfoController.AddItemCount("item_1_1_puzzle3", "1");
                mInfoController.SetStringData("Get_item_1_1_puzzle3", "Y");
            }
        }
    }
}
