/*
 * Shows a water message on ACTION, and on ITEMUSE with the empty vase swaps one empty vase for one
 * holy water vase. No flag is checked first, so each such use repeats the swap, and the Use and
 * Get flags only record that the swap has happened.
 */
using System.Collections.Generic;
using UnityEngine;

public class csTileEvent_1_1_Water : csEventObjectBase
{
    public csTileEvent_1_1_Water()
    {

    }

    public override void Listener(string _tag = "", Dictionary<string, string> _info = null)
    {
        base.Listener(_tag, _info);
        if (_tag == "ACTION")
        {
            csBGMManager.PlayEffect("sound_1_12_artist_waterdrop");
            mPlayController.ShowMessagePopup(LO.String("text_1_1_12"), this, "Not");
        }
        else if (_tag == "ITEMUSE")
        {
            string tItem = _info["ITEM"];
            if (tItem == "item_1_2_empty_vase")
            {
                csBGMManager.PlayEffect("sound_3_44_honey_get");
                mInfoController.SubItemCount("item_1_2_empty_vase", "1");
                mInfoController.SetStringData("Use_item_1_2_empty_vase", "Y");
                mInfoController.AddItemCount("item_1_1_holywater_vase", "1");
                mInfoController.SetStringData("Get_item_1_1_holywater_vase", "Y");
            }
        }
    }
}
