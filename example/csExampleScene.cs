/*
 * Builds the game's objects and wires them, then drives them as the engine and the player would.
 * The constructor creates every GameObject, and each one also enters the engine's static list, so
 * the frames of any scene built later still run these behaviours. Command turns one typed line
 * into a controller call and, only when the line is accepted, runs Frames: ten frames of 0.1
 * seconds, so Start, Update and due Invokes follow each command. Screen then reads the active
 * objects and empties the played sounds and the Animator triggers, so each call reports only what
 * happened since the previous one.
 */
using System.Collections.Generic;
using System.Linq;
using System.Text;
using UnityEngine;

/// <summary>
/// Does the engine's part: lays out the objects as the scene would and wires their fields as the
/// inspector would, runs the frames, and turns typed commands into the player's taps.
/// </summary>
public class csExampleScene
{
    public csInfoController mInfoController;
    public csPlayController mPlayController;
    public csCharController mCharController;
    public AudioSource mEffectSource;
    public Dictionary<string, csEventPassTile> mTiles = new Dictionary<string, csEventPassTile>();
    public List<GameObject> mTileObjects = new List<GameObject>();
    /// <summary>
    /// Filled in construction order: index 0 is the character's Animator, 1 the plants attack
    /// object's, 2 the animated object's; the tests read triggers by these indexes.
    /// </summary>
    public List<Animator> mAnimators = new List<Animator>();
    public csAnimationEventAction mAnimationEvent;
    public csAnimationSound mAnimationSound;

    public csExampleScene()
    {
        GameObject tGame = new GameObject("Game");
        mEffectSource = tGame.AddComponent<AudioSource>();
        // AddComponent sends Awake at once, which stores this manager as the static instance
        // before its mEffectSource is set; PlayEffect reads the field only when called, so the
        // later assignment is in time.
        tGame.AddComponent<csBGMManager>().mEffectSource = mEffectSource;
        mInfoController = tGame.AddComponent<csInfoController>();
        mCharController = Add<csCharController>("Character", true);
        // CharacterDie's delayed DieAnimation finds its Animator with GetComponent on the
        // character's own object, so the Animator must sit there.
        mAnimators.Add(mCharController.gameObject.AddComponent<Animator>());

        mPlayController = tGame.AddComponent<csPlayController>();
        mPlayController.mInfoController = mInfoController;
        mPlayController.mCharController = mCharController;
        mPlayController.mPopupController = Add<csPopupController>("Popup", true);
        // Made inactive: OpenPopup activates it, and Screen and the tests treat an inactive popup
        // as no message.
        csPopupMessage tMessage = Add<csPopupMessage>("MessagePopup", false);
        tMessage.mMessageLabel = Add<UILabel>("MessageLabel", true);
        tMessage.mCharacterSprite = Add<UISprite>("CharacterSprite", false);
        mPlayController.mPopupController.mMessageController = tMessage;
        mPlayController.mCenterMessage = Add<csPopupCenterMessage>("CenterMessage", false);
        mPlayController.mCenterMessage.mMessageLabel = Add<UILabel>("CenterLabel", true);
        mPlayController.mCenterMessage.mBackGroundSprite = Add<UISprite>("CenterBackground", true);
        // Starts hidden; only EnableBlackCoverUnderUI shows it.
        mPlayController.mBlackCover = new GameObject("BlackCover");
        mPlayController.mBlackCover.SetActive(false);
        // Two buttons cap how many choices can be shown: ShowActionPopup drops list entries past
        // the second, and choose N accepts only 0 or 1.
        mPlayController.mActionButtons = new csActionButtonItem[2];
        for (int i = 0; i < mPlayController.mActionButtons.Length; i++)
        {
            csActionButtonItem tButton = Add<csActionButtonItem>("ActionButton" + i, false);
            // The play controller is the receiver each button reports to.
            tButton.mEventReceiver = mPlayController;
            tButton.mDescLabel = Add<UILabel>("ActionLabel" + i, true);
            mPlayController.mActionButtons[i] = tButton;
        }
        // Eight buttons: Update shows one per held item in list order, so a ninth item gets none.
        mPlayController.mInventoryButtons = new csInventoryButtonItem[8];
        for (int i = 0; i < mPlayController.mInventoryButtons.Length; i++)
        {
            csInventoryButtonItem tButton = Add<csInventoryButtonItem>("InventoryButton" + i, false);
            tButton.mControllerListener = mPlayController;
            // The selection highlight stays off until an inventory tap selects the button; Screen
            // prints it as "(selected)".
            tButton.mBackgroundCover = new GameObject("InventorySelected" + i);
            tButton.mBackgroundCover.SetActive(false);
            tButton.mItemNameLabel = Add<UILabel>("InventoryName" + i, true);
            tButton.mItemIcon = Add<UISprite>("InventoryIcon" + i, true);
            tButton.mCountLabel = Add<UILabel>("InventoryCount" + i, true);
            mPlayController.mInventoryButtons[i] = tButton;
        }

        // Each tile event sits on an active object with a pass tile beside it, and the move
        // command reaches it through mTiles by its name.
        Tile<csTileEvent_1_1_Door>("Door");
        csTileEvent_1_1_Plants tPlants = Tile<csTileEvent_1_1_Plants>("Plants");
        // These objects start in the state the room opens with: only the small plants and the
        // wardrobe vines are shown. Their names must all differ, because the tests find them with
        // Single.
        tPlants.mAttackObj = TileObject("PlantsAttack", false);
        mAnimators.Add(tPlants.mAttackObj.AddComponent<Animator>());
        tPlants.mRedBgObj = TileObject("RedScreen", false);
        tPlants.mShowObj = TileObject("PlantsFlame", false);
        tPlants.mSmallObj = TileObject("PlantsSmall", true);
        tPlants.mDefaultObj = TileObject("PlantsGrown", false);
        Tile<csTileEvent_1_1_Wardrobe>("Wardrobe").mHideObj = TileObject("WardrobeVines", true);
        Tile<csTileEvent_1_1_Water>("Water");
        Tile<csTileEvent_1_10_Frame>("Frame");

        GameObject tAnimated = new GameObject("Animated");
        mAnimators.Add(tAnimated.AddComponent<Animator>());
        mAnimationEvent = tAnimated.AddComponent<csAnimationEventAction>();
        // The event action notifies the plants event, so the anim command reaches it; the sound
        // component holds the name it plays.
        mAnimationEvent.mNotifyObject = tPlants;
        mAnimationSound = tAnimated.AddComponent<csAnimationSound>();
        mAnimationSound.mSoundName = "sound_1_10_monster";
    }

    /// <summary>
    /// Sets the active state before adding the component. Awake is still sent at once whatever that
    /// state, but Start and Update wait until a frame finds the object active.
    /// </summary>
    T Add<T>(string _name, bool _active) where T : Component, new()
    {
        GameObject tObject = new GameObject(_name);
        tObject.SetActive(_active);
        return tObject.AddComponent<T>();
    }

    /// <summary>
    /// Registered in mTileObjects, so that Screen's "shown" line and the tests' Shown helper can
    /// see them.
    /// </summary>
    GameObject TileObject(string _name, bool _active)
    {
        GameObject tObject = new GameObject(_name);
        tObject.SetActive(_active);
        mTileObjects.Add(tObject);
        return tObject;
    }

    /// <summary>
    /// Injects the three controllers the tile event works through and adds a csEventPassTile on the
    /// same object, with "ACTION" as its tile message. A repeated name would replace the earlier
    /// entry in mTiles.
    /// </summary>
    T Tile<T>(string _name) where T : csEventObjectBase, new()
    {
        T tEvent = Add<T>(_name, true);
        tEvent.mInfoController = mInfoController;
        tEvent.mPlayController = mPlayController;
        tEvent.mCharController = mCharController;
        csEventPassTile tPassTile = tEvent.gameObject.AddComponent<csEventPassTile>();
        tPassTile.mTileController = tEvent;
        tPassTile.mTileMessage = "ACTION";
        mTiles[_name] = tPassTile;
        return tEvent;
    }

    /// <summary>
    /// Carries out one command, then lets one second of game time pass; gives back what was wrong
    /// with it, or null.
    /// </summary>
    public string Command(string _line)
    {
        // Splits into at most three pieces, so the value of set keeps its spaces: "set Note a b"
        // gives the key Note and the value "a b". Repeated spaces make no empty words.
        string[] tWords = _line.Split(' ', 3, System.StringSplitOptions.RemoveEmptyEntries);
        string tVerb = tWords.Length > 0 ? tWords[0] : "";
        string tArg = tWords.Length > 1 ? tWords[1] : null;
        int tIndex;
        // TryParse gives false for a missing argument, and negatives are refused here; the upper
        // bound is checked by each command.
        bool tIsIndex = int.TryParse(tArg, out tIndex) && tIndex >= 0;
        // A set with no value falls through to the unknown-command error.
        if (tVerb == "set" && tWords.Length == 3)
            mInfoController.SetStringData(tArg, tWords[2]);
        else if (tVerb == "give" && tArg != null)
            mInfoController.AddItemCount(tArg, "1");
        else if (tVerb == "move" && tArg != null)
        {
            // An error returns before Frames, so a rejected command lets no time pass.
            if (!mTiles.ContainsKey(tArg))
                return "no tile " + tArg + "; the tiles: " + string.Join(" ", mTiles.Keys);
            mCharController.MoveTile(mTiles[tArg]);
        }
        else if (tVerb == "anim")
        {
            // The animation's events, in the order the Animator fires them.
            mAnimationSound.SoundPlay();
            mAnimationEvent.AnimationEventAction();
        }
        else if (tVerb == "tap")
            mPlayController.MessageButtonAction();
        else if (tVerb == "choose" && tArg != null)
        {
            // A hidden button counts as no choice. After a choice is made every action button is
            // hidden, so choose fails until a new action popup opens.
            if (!tIsIndex || tIndex >= mPlayController.mActionButtons.Length || !mPlayController.mActionButtons[tIndex].gameObject.activeSelf)
                return "no choice " + tArg;
            mPlayController.mActionButtons[tIndex].ButtonAction();
        }
        else if (tVerb == "item" && tArg != null)
        {
            // Inventory buttons are activated by the play controller's Update, so an item given by
            // one command has its button once that command's frames have run.
            if (!tIsIndex || tIndex >= mPlayController.mInventoryButtons.Length || !mPlayController.mInventoryButtons[tIndex].gameObject.activeSelf)
                return "no inventory button " + tArg;
            mPlayController.mInventoryButtons[tIndex].ButtonAction();
        }
        else
            return "unknown command: " + _line + " (set KEY VALUE, give ITEM, move TILE, tap, choose N, item N, anim)";
        // Ten frames follow each accepted command and run any Invoke falling due in them, so
        // delayed calls such as CharacterDie's trigger are done before the screen is read.
        Frames();
        return null;
    }

    /// <summary>
    /// Runs ten frames of 0.1 seconds; the first call after construction runs each active
    /// behaviour's Start. Because the object list is static, the behaviours of every scene built
    /// earlier in the process run as well.
    /// </summary>
    public void Frames()
    {
        for (int i = 0; i < 10; i++)
            EngineLoop.Frame(0.1f);
    }

    /// <summary>
    /// What the screen shows, a line a thing; the sounds and triggers are those since the last call.
    /// </summary>
    public string Screen()
    {
        // Lines come in a fixed order: message, centre, choices, black cover, shown tile objects,
        // inventory, sounds, triggers, death. Sounds and triggers are cleared after printing, so a
        // second call with nothing in between reports none of them.
        StringBuilder tScreen = new StringBuilder();
        csPopupMessage tMessage = mPlayController.mPopupController.mMessageController;
        if (tMessage.gameObject.activeSelf)
            tScreen.AppendLine("message: " + tMessage.mMessageLabel.text + (tMessage.mCharacterSprite.gameObject.activeSelf ? " [" + tMessage.mCharacterSprite.spriteName + "]" : ""));
        if (mPlayController.mCenterMessage.gameObject.activeSelf)
            tScreen.AppendLine("centre: " + mPlayController.mCenterMessage.mMessageLabel.text);
        // mCurrentIndex is the string ShowActionPopup stored, the same number that choose takes.
        foreach (csActionButtonItem tButton in mPlayController.mActionButtons.Where(x => x.gameObject.activeSelf))
            tScreen.AppendLine("choice " + tButton.mCurrentIndex + ": " + tButton.mDescLabel.text);
        if (mPlayController.mBlackCover.activeSelf)
            tScreen.AppendLine("black cover");
        // Names follow the order of mTileObjects; at the start this reads "shown: PlantsSmall,
        // WardrobeVines".
        tScreen.AppendLine("shown: " + string.Join(", ", mTileObjects.Where(x => x.activeSelf).Select(x => x.name)));
        foreach (csInventoryButtonItem tButton in mPlayController.mInventoryButtons.Where(x => x.gameObject.activeSelf))
            tScreen.AppendLine("item " + tButton.mCurrentIndex + ": " + tButton.mItemNameLabel.text + " x" + tButton.mCountLabel.text + (tButton.mBackgroundCover.activeSelf ? " (selected)" : ""));
        foreach (AudioClip tClip in mEffectSource.played)
            tScreen.AppendLine("sound: " + tClip.name);
        mEffectSource.played.Clear();
        foreach (Animator tAnimator in mAnimators)
        {
            foreach (string tTrigger in tAnimator.triggers)
                tScreen.AppendLine("trigger: " + tAnimator.gameObject.name + " " + tTrigger);
            tAnimator.triggers.Clear();
        }
        if (mCharController.mIsDead)
            tScreen.AppendLine("the character is dead");
        return tScreen.ToString();
    }
}
