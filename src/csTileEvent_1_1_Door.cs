/*
 * Handles the locked door. Until the B1 key use flag is "Y", ACTION plays a lock sound and a
 * message, and CharMSG then adds a line chosen by mCharType. Once the flag is set, ACTION does
 * nothing beyond the base handler.
 */
using System.Collections.Generic;
using UnityEngine;

public class csTileEvent_1_1_Door : csEventObjectBase
{
    public csTileEvent_1_1_Door()
    {

    }

    public override void Listener(string _tag = "", Dictionary<string, string> _info = null)
    {
        base.Listener(_tag, _info);
        if (_tag == "ACTION")
        {
            string tUse_item_5_2_B1_key = mInfoController.GetStringData("Use_item_5_2_B1_key");
            if (tUse_item_5_2_B1_key != "Y")
            {
                csBGMManager.PlayEffect("sound_0_19_door_lock_already");
                mPlayController.ShowMessagePopup(LO.String("text_1_1_1"), this, "CharMSG");
            }
        }
        else if (_tag == "CharMSG")
        {
            // Any other character type gets no second message.
            if (mCharType == "Demian")
                mPlayController.ShowCharacterMessagePopup(LO.String("text_1_3_9"), "ui_gameplay_demian1_upset", this, "Not");
            else if (mCharType == "Priscilla")
                mPlayController.ShowCharacterMessagePopup(LO.SysString("sys_event_c2"), "ui_gameplay_priscilla2_basic", this, "Not");
        }
    }
}
