/*
 * Runs the frame tile's dialog as a chain of tagged steps. ACTION plays a sound and picks the
 * first popup from saved flags, and each popup or choice is shown with this object and the tag of
 * the step that handles what comes next. Before the girl picture is used, reading the frame can
 * give the corridor key; after it is used, the scissors can be taken instead. A flag counts as set
 * only when it is exactly "Y", so an unset value behaves like "no". "Not" matches no branch here,
 * which ends a chain.
 */
using System.Collections.Generic;
using UnityEngine;

public class csTileEvent_1_10_Frame : csEventObjectBase
{
    public csTileEvent_1_10_Frame()
    {

    }

    public override void Listener(string _tag = "", Dictionary<string, string> _info = null)
    {
        base.Listener(_tag, _info);
        if (_tag == "ACTION")
        {
            csBGMManager.PlayEffect("sound_1_31_frame");

            string tUse_item_3_2_girl_picture = mInfoController.GetStringData("Use_item_3_2_girl_picture");
            if (tUse_item_3_2_girl_picture != "Y")
            {
                mPlayController.ShowMessagePopup(LO.String("text_1_10_4"), this, "AskRead");
            }
            else
            {
                string tGet_item_1_10_scissors = mInfoController.GetStringData("Get_item_1_10_scissors");
                if (tGet_item_1_10_scissors != "Y")
                {
                    mPlayController.ShowMessagePopup(LO.String("text_1_10_10"), this, "AskGet");
                }
                else
                {
                    mPlayController.ShowMessagePopup(LO.String("text_1_10_11"), this, "Not");
                }
            }
        }
        else if (_tag == "AskRead")
        {
            List<string> tRes = new List<string>();
            tRes.Add(LO.SysString("sys_event_read"));
            tRes.Add(LO.SysString("sys_event_nothing"));
            mPlayController.ShowActionPopup(tRes, this, "ReadMsg");
        }
        else if (_tag == "ReadMsg")
        {
            // _info must hold a RESULT entry. Only "0", which lines up with the first option
            // added, reads on; any other value ends the chain here.
            string tResult = _info["RESULT"];
            if (tResult == "0")
            {
                string tGet_item_1_10_1floor_corridor_key = mInfoController.GetStringData("Get_item_1_10_1floor_corridor_key");
                if (tGet_item_1_10_1floor_corridor_key != "Y")
                {
                    mPlayController.ShowCenterMessageSingle(LO.String("text_1_10_5"), this, "NextMsg");
                }
                else
                {
                    // Once the key is owned, the same text is shown but ends with "Not", so the
                    // key cannot be granted a second time.
                    mPlayController.ShowCenterMessageSingle(LO.String("text_1_10_5"), this, "Not");
                }
            }
        }
        else if (_tag == "NextMsg")
        {
            mPlayController.ShowMessagePopup(LO.String("text_1_10_6"), this, "Not");
            // The item count and the flag change in this same call, right after the popup is
            // requested.
            mInfoController.AddItemCount("item_1_10_1floor_corridor_key", "1");
            mInfoController.SetStringData("Get_item_1_10_1floor_corridor_key", "Y");
        }
        else if (_tag == "AskGet")
        {
            List<string> tRes = new List<string>();
            tRes.Add(LO.SysString("sys_event_item_get"));
            tRes.Add(LO.SysString("sys_event_nothing"));
            mPlayController.ShowActionPopup(tRes, this, "GetItem");
        }
        else if (_tag == "GetItem")
        {
            string tResult = _info["RESULT"];
            if (tResult == "0")
            {
                mInfoController.AddItemCount("item_1_10_scissors", "1");
                mInfoController.SetStringData("Get_item_1_10_scissors", "Y");
            }
        }
    }
}
