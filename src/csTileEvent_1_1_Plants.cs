/*
 * Drives the plant tile, whose outcome depends on mCharType and on saved "Y" flags. For Demian,
 * touching it before the torchlight is used offers a choice that, if taken, plays an attack and
 * kills the character. Burning it with the torchlight leads instead to an offer of the room 4 key.
 * For Priscilla, using the flower seed swaps the small plant object for the default one, and after
 * that the doll head arm can be used on it, trading it for the ugly arm and the doll head. Steps
 * chain through tags passed along with this to popups and covers, and they end at "Not".
 */
using System.Collections.Generic;
using UnityEngine;

public class csTileEvent_1_1_Plants : csEventObjectBase
{
    /// <summary>
    /// These scene objects are switched on or off by the branches below, so each must be assigned
    /// before the branch that uses it runs.
    /// </summary>
    public GameObject mAttackObj;
    public GameObject mRedBgObj;
    public GameObject mShowObj;
    public GameObject mSmallObj;
    public GameObject mDefaultObj;

    public csTileEvent_1_1_Plants()
    {

    }

    public override void Listener(string _tag = "", Dictionary<string, string> _info = null)
    {
        base.Listener(_tag, _info);
        if (_tag == "ACTION")
        {
            csBGMManager.PlayEffect("sound_1_10_monster");

            if (mCharType == "Demian")
            {
                string tUse_item_1_3_torchlight = mInfoController.GetStringData("Use_item_1_3_torchlight");
                if (tUse_item_1_3_torchlight != "Y")
                {
                    mPlayController.ShowMessagePopup(LO.String("text_1_1_11"), this, "AskDie");
                }
                else
                {
                    string tGet_item_1_1_room4_key = mInfoController.GetStringData("Get_item_1_1_room4_key");
                    if (tGet_item_1_1_room4_key != "Y")
                    {
                        // Calls AskItem directly within this same call rather than through a
                        // popup, so the key offer appears at once.
                        Listener("AskItem");
                    }
                    else
                    {
                        mPlayController.ShowMessagePopup(LO.String("text_1_1_6"), this, "Not");
                    }
                }
            }
            else if (mCharType == "Priscilla")
            {
                string tUse_item_1_4_flower_seed = mInfoController.GetStringData("Use_item_1_4_flower_seed");
                if (tUse_item_1_4_flower_seed != "Y")
                    mPlayController.ShowMessagePopup(LO.String("text_1_1_20"), this, "Not");
                else
                    mPlayController.ShowMessagePopup(LO.String("text_1_1_21"), this, "Not");
            }
        }
        else if (_tag == "AskDie")
        {
            if (mCharType == "Demian")
            {
                List<string> tList = new List<string>();
                tList.Add(LO.SysString("sys_event_item_get"));
                tList.Add(LO.SysString("sys_event_nothing"));
                mPlayController.ShowActionPopup(tList, this, "GetDie");
            }
        }
        else if (_tag == "GetDie")
        {
            // Only RESULT "0" triggers the death, and any other value ends without effect. _info
            // must contain RESULT.
            string tResult = _info["RESULT"];
            if (tResult == "0")
            {
                csBGMManager.PlayEffect("sound_1_07_monster_eat");

                // mAttackObj is activated before its Animator trigger is set, because an Animator
                // on an inactive object does not play.
                mAttackObj.SetActive(true);
                mAttackObj.GetComponent<Animator>().SetTrigger("Attack");
                mCharController.CharacterDie("Default", 0.5f);
                mRedBgObj.SetActive(true);
            }
        }
        else if (_tag == "ITEMUSE")
        {
            if (mCharType == "Demian")
            {
                string tItem = _info["ITEM"];
                if (tItem == "item_1_3_torchlight")
                {
                    csBGMManager.PlayEffect("sound_1_13_flame");

                    mShowObj.SetActive(true);
                    // The AskItem step follows this message, so burning the plant leads straight
                    // into the room 4 key offer. The torchlight is consumed and its flag set in
                    // this same call.
                    mPlayController.ShowCenterMessageSingle(LO.String("text_1_1_5"), this, "AskItem");

                    mInfoController.SubItemCount("item_1_3_torchlight", "1");
                    mInfoController.SetStringData("Use_item_1_3_torchlight", "Y");
                }
            }
            else if (mCharType == "Priscilla")
            {
                string tItem = _info["ITEM"];
                if (tItem == "item_1_4_flower_seed")
                {
                    csBGMManager.PlayEffect("sound_3_67_plant_stem");

                    mInfoController.SubItemCount("item_1_4_flower_seed", "1");
                    mInfoController.SetStringData("Use_item_1_4_flower_seed", "Y");
                    // Pr_Plants_FadeOut is passed along with the black cover, so the object swap
                    // happens while the cover is shown.
                    mPlayController.EnableBlackCoverUnderUI(this, "Pr_Plants_FadeOut");
                }
                else if (tItem == "item_1_2_dollhead_arm")
                {
                    string tUse_item_1_4_flower_seed = mInfoController.GetStringData("Use_item_1_4_flower_seed");
                    // The arm only works after the seed has been used; before that the item is
                    // kept and nothing happens.
                    if (tUse_item_1_4_flower_seed == "Y")
                    {
                        csBGMManager.PlayEffect("sound_1_08_monster_eat2");

                        mInfoController.SubItemCount("item_1_2_dollhead_arm", "1");
                        mInfoController.SetStringData("Use_item_1_2_dollhead_arm", "Y");
                        mPlayController.EnableBlackCoverUnderUI(this, "Pr_Plants_Arm");
                    }
                }
            }
        }
        else if (_tag == "AskItem")
        {
            mPlayController.ShowMessagePopup(LO.String("text_1_1_7"), this, "AskGet");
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
            // Reached from both the torchlight ITEMUSE path and the direct ACTION path. _info must
            // contain RESULT, and only "0" grants the key.
            string tResult = _info["RESULT"];
            if (tResult == "0")
            {
                mInfoController.AddItemCount("item_1_1_room4_key", "1");
                mInfoController.SetStringData("Get_item_1_1_room4_key", "Y");
            }
        }
        else if (_tag == "Pr_Plants_FadeOut")
        {
            mSmallObj.SetActive(false);
            mDefaultObj.SetActive(true);
            mPlayController.DisableBlackCoverUnderUI(this, "Not");
        }
        else if (_tag == "Pr_Plants_Arm")
        {
            // Pr_Plants_Arm through Pr_Plants_Arm_3 run in order: a message under the cover, then
            // removal of the cover, then a popup, then the character line together with the
            // rewards.
            mPlayController.ShowCenterMessageSingle(LO.String("text_1_1_16"), this, "Pr_Plants_Arm_1");
        }
        else if (_tag == "Pr_Plants_Arm_1")
        {
            mPlayController.DisableBlackCoverUnderUI(this, "Pr_Plants_Arm_2");
        }
        else if (_tag == "Pr_Plants_Arm_2")
        {
            mPlayController.ShowMessagePopup(LO.String("text_1_1_17"), this, "Pr_Plants_Arm_3");
        }
        else if (_tag == "Pr_Plants_Arm_3")
        {
            mPlayController.ShowCharacterMessagePopup(LO.String("text_1_1_18"), "ui_gameplay_priscilla2_basic", this, "Not");
            // One arm item was consumed in ITEMUSE, and two items are granted here, each with its
            // own Get flag.
            mInfoController.AddItemCount("item_1_5_ugly_arm", "1");
            mInfoController.SetStringData("Get_item_1_5_ugly_arm", "Y");
            mInfoController.AddItemCount("item_1_1_dollhead", "1");
            mInfoController.SetStringData("Get_item_1_1_dollhead", "Y");
        }
    }
}
