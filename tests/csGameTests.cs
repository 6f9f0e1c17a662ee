/*
 * Plays each room event through csExampleScene's typed commands and checks the texts, items, shown
 * objects, sounds and triggers that result. Run builds a fresh scene without running any frames
 * and feeds it commands, and Play requires every command to be accepted. The helpers read state
 * straight off the scene: the message only while its popup is active, and the sounds from the
 * effect source, which is never cleared here, so they pile up from the scene's creation. Every
 * scene's objects stay in the engine's static list, so earlier scenes keep running during later
 * frames.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

// One class, so that the tests share the engine's frame and clock one at a time.
public class csGameTests
{
    /// <summary>
    /// Records every tag in order but keeps only the latest info.
    /// </summary>
    class csRecorder : csEventReceiver
    {
        public List<string> mTags = new List<string>();
        public Dictionary<string, string> mInfo;

        public override void Listener(string _tag = "", Dictionary<string, string> _info = null)
        {
            mTags.Add(_tag);
            mInfo = _info;
        }
    }

    /// <summary>
    /// Unlike the program, this runs no frames before the first command; each accepted command runs
    /// its own.
    /// </summary>
    static csExampleScene Run(params string[] _commands)
    {
        csExampleScene tScene = new csExampleScene();
        Play(tScene, _commands);
        return tScene;
    }

    static void Play(csExampleScene _scene, params string[] _commands)
    {
        foreach (string tCommand in _commands)
            Assert.Null(_scene.Command(tCommand));
    }

    /// <summary>
    /// Gives null while the popup is inactive, so Assert.Null checks that no message is open.
    /// </summary>
    static string Message(csExampleScene _scene)
    {
        csPopupMessage tMessage = _scene.mPlayController.mPopupController.mMessageController;
        return tMessage.gameObject.activeSelf ? tMessage.mMessageLabel.text : null;
    }

    /// <summary>
    /// Gives the name last set, whether or not the sprite is shown.
    /// </summary>
    static string Sprite(csExampleScene _scene)
    {
        return _scene.mPlayController.mPopupController.mMessageController.mCharacterSprite.spriteName;
    }

    static string Center(csExampleScene _scene)
    {
        return _scene.mPlayController.mCenterMessage.gameObject.activeSelf ? _scene.mPlayController.mCenterMessage.mMessageLabel.text : null;
    }

    /// <summary>
    /// Gives zero both for an item never held and for one whose count ran out and was removed.
    /// </summary>
    static int Count(csExampleScene _scene, string _item)
    {
        PlayerItemInfo tItem = _scene.mInfoController.mItemList.Find(x => x.mItemID == _item);
        return tItem == null ? 0 : tItem.mCount;
    }

    /// <summary>
    /// Single throws unless exactly one tile object has the name.
    /// </summary>
    static bool Shown(csExampleScene _scene, string _name)
    {
        return _scene.mTileObjects.Single(x => x.name == _name).activeSelf;
    }

    static List<string> Sounds(csExampleScene _scene)
    {
        return _scene.mEffectSource.played.Select(x => x.name).ToList();
    }

    [Fact]
    public void DoorIsLockedUntilTheKeyIsUsed()
    {
        // CharType is set first, because the event base reads it on each message it takes.
        csExampleScene tScene = Run("set CharType Demian", "move Door");
        Assert.Equal(LO.String("text_1_1_1"), Message(tScene));
        // The sound list is compared exactly, so the door must play this one sound and nothing
        // else.
        Assert.Equal(new[] { "sound_0_19_door_lock_already" }, Sounds(tScene));
        Play(tScene, "tap");
        Assert.Equal(LO.String("text_1_3_9"), Message(tScene));
        Assert.Equal("ui_gameplay_demian1_upset", Sprite(tScene));

        // Priscilla's second line comes from a sys_ key, shown with her own sprite.
        tScene = Run("set CharType Priscilla", "move Door", "tap");
        Assert.Equal(LO.SysString("sys_event_c2"), Message(tScene));
        Assert.Equal("ui_gameplay_priscilla2_basic", Sprite(tScene));

        // With the key marked used, stepping on the door opens no popup and plays no sound;
        // CharType is left unset here.
        tScene = Run("set Use_item_5_2_B1_key Y", "move Door");
        Assert.Null(Message(tScene));
        Assert.Empty(Sounds(tScene));
    }

    [Fact]
    public void PlantsKillDemianBeforeTheTorchAndGiveTheKeyAfter()
    {
        csExampleScene tScene = Run("set CharType Demian", "move Plants");
        Assert.Equal(LO.String("text_1_1_11"), Message(tScene));
        // Answering 0 leads to the attack: its objects are shown, the attack Animator (index 1) is
        // triggered, the character is dead, and the character's own Animator (index 0) holds
        // exactly "Default" after the command's frames.
        Play(tScene, "tap", "choose 0");
        Assert.True(Shown(tScene, "PlantsAttack") && Shown(tScene, "RedScreen"));
        Assert.Contains("Attack", tScene.mAnimators[1].triggers);
        Assert.True(tScene.mCharController.mIsDead);
        Assert.Equal(new[] { "Default" }, tScene.mAnimators[0].triggers);

        // The torch is the only item, so item 0 uses it.
        tScene = Run("set CharType Demian", "give item_1_3_torchlight", "move Plants", "item 0");
        Assert.Contains("sound_1_13_flame", Sounds(tScene));
        Assert.True(Shown(tScene, "PlantsFlame"));
        Assert.Equal(LO.String("text_1_1_5"), Center(tScene));
        Play(tScene, "tap");
        Assert.Equal(LO.String("text_1_1_7"), Message(tScene));
        // Answering 1 and stepping back gives no key. Answering 0 to the repeated question and
        // stepping again gives the key, takes the torch and leaves the character alive.
        Play(tScene, "tap", "choose 1", "move Plants", "tap");
        Assert.Equal(0, Count(tScene, "item_1_1_room4_key"));
        Play(tScene, "choose 0", "move Plants");
        Assert.Equal(1, Count(tScene, "item_1_1_room4_key"));
        Assert.Equal(0, Count(tScene, "item_1_3_torchlight"));
        Assert.Equal(LO.String("text_1_1_6"), Message(tScene));
        Assert.False(tScene.mCharController.mIsDead);
    }

    [Fact]
    public void PlantsGrowFromPriscillasSeedAndTakeTheArm()
    {
        // Items get buttons in the order given: item 0 is the arm and item 1 the seed.
        csExampleScene tScene = Run("set CharType Priscilla", "give item_1_2_dollhead_arm", "give item_1_4_flower_seed", "move Plants");
        Assert.Equal(LO.String("text_1_1_20"), Message(tScene));
        // The arm used before the plants have grown is kept.
        Play(tScene, "tap", "item 0");
        Assert.Equal(1, Count(tScene, "item_1_2_dollhead_arm"));
        Play(tScene, "item 1");
        Assert.False(Shown(tScene, "PlantsSmall"));
        Assert.True(Shown(tScene, "PlantsGrown"));
        Assert.False(tScene.mPlayController.mBlackCover.activeSelf);
        // With the seed used up, the arm is button 0 again and is taken by the grown plants, under
        // the black cover until the centre text is tapped.
        Play(tScene, "item 0");
        Assert.Equal(LO.String("text_1_1_16"), Center(tScene));
        Assert.True(tScene.mPlayController.mBlackCover.activeSelf);
        Play(tScene, "tap");
        Assert.False(tScene.mPlayController.mBlackCover.activeSelf);
        Assert.Equal(LO.String("text_1_1_17"), Message(tScene));
        Play(tScene, "tap");
        Assert.Equal(LO.String("text_1_1_18"), Message(tScene));
        Assert.Equal("ui_gameplay_priscilla2_basic", Sprite(tScene));
        // The exact list checks that the arm is gone and that the new items come in the order they
        // were got.
        Assert.Equal(new[] { "item_1_5_ugly_arm", "item_1_1_dollhead" }, tScene.mInfoController.mItemList.Select(x => x.mItemID));
        Play(tScene, "tap", "move Plants");
        Assert.Equal(LO.String("text_1_1_21"), Message(tScene));
    }

    [Fact]
    public void WardrobeOpensToDemiansSword()
    {
        // Demian's sword on the wardrobe removes the vines; answering 1, then 0, then stepping
        // back gives the puzzle piece once.
        csExampleScene tScene = Run("set CharType Demian", "give item_1_2_rusty_sword", "move Wardrobe");
        Assert.Equal(LO.String("text_1_1_2"), Message(tScene));
        Play(tScene, "tap", "item 0");
        Assert.False(Shown(tScene, "WardrobeVines"));
        Assert.Equal(LO.String("text_1_1_8"), Message(tScene));
        Play(tScene, "tap");
        Assert.Equal(LO.String("text_1_1_10"), Message(tScene));
        Play(tScene, "tap", "choose 1", "move Wardrobe", "choose 0", "move Wardrobe");
        Assert.Equal(1, Count(tScene, "item_1_1_puzzle3"));
        Assert.Equal(LO.String("text_1_1_9"), Message(tScene));

        // For Priscilla the sword does nothing: the vines stay and the sword is kept.
        tScene = Run("set CharType Priscilla", "give item_1_2_rusty_sword", "move Wardrobe", "tap", "item 0");
        Assert.True(Shown(tScene, "WardrobeVines"));
        Assert.Equal(1, Count(tScene, "item_1_2_rusty_sword"));
    }

    [Fact]
    public void WaterFillsEachEmptyVase()
    {
        // Two gives make one entry with count 2, so item 0 is still the vase after the first use,
        // leaving vase 1 and holy water 1. The second use removes the vase and brings holy water
        // to 2.
        csExampleScene tScene = Run("give item_1_2_empty_vase", "give item_1_2_empty_vase", "move Water");
        Assert.Equal(LO.String("text_1_1_12"), Message(tScene));
        Play(tScene, "tap", "item 0");
        Assert.Equal(1, Count(tScene, "item_1_2_empty_vase"));
        Play(tScene, "item 0");
        Assert.Equal(0, Count(tScene, "item_1_2_empty_vase"));
        Assert.Equal(2, Count(tScene, "item_1_1_holywater_vase"));
    }

    [Fact]
    public void FrameGivesTheKeyOnceThenTheScissors()
    {
        // The first visit ends with the corridor key; a second visit answered with 0 ends with no
        // message open and still only one key.
        csExampleScene tScene = Run("move Frame");
        Assert.Equal(LO.String("text_1_10_4"), Message(tScene));
        Play(tScene, "tap", "choose 0");
        Assert.Equal(LO.String("text_1_10_5"), Center(tScene));
        Play(tScene, "tap");
        Assert.Equal(LO.String("text_1_10_6"), Message(tScene));
        Play(tScene, "tap", "move Frame", "tap", "choose 0", "tap");
        Assert.Null(Message(tScene));
        Assert.Equal(1, Count(tScene, "item_1_10_1floor_corridor_key"));

        // Once the girl picture is marked used, the frame offers the scissors instead.
        Play(tScene, "set Use_item_3_2_girl_picture Y", "move Frame");
        Assert.Equal(LO.String("text_1_10_10"), Message(tScene));
        Play(tScene, "tap", "choose 0", "move Frame");
        Assert.Equal(1, Count(tScene, "item_1_10_scissors"));
        Assert.Equal(LO.String("text_1_10_11"), Message(tScene));
    }

    [Fact]
    public void ActionChoiceComesBackAsResult()
    {
        // ShowActionPopup activates the buttons itself, so choose works with no frame run;
        // afterwards every button is hidden and choose 0 is refused.
        csExampleScene tScene = Run();
        csRecorder tRecorder = new GameObject("Recorder").AddComponent<csRecorder>();
        tScene.mPlayController.ShowActionPopup(new List<string> { "a", "b" }, tRecorder, "Asked");
        Play(tScene, "choose 1");
        Assert.Equal(new[] { "Asked" }, tRecorder.mTags);
        Assert.Equal("1", tRecorder.mInfo["RESULT"]);
        Assert.NotNull(tScene.Command("choose 0"));
    }

    [Fact]
    public void InventoryTapSelectsAndUsesOnTheTileStoodOn()
    {
        // Off any tile, tapping the vase only selects it, so its count stays 1.
        csExampleScene tScene = Run("give item_1_3_torchlight", "give item_1_2_empty_vase", "item 1");
        Assert.Equal(1, Count(tScene, "item_1_2_empty_vase"));
        // On the water the vase becomes holy water, which takes button 1 once Update runs, because
        // the vase is removed. The highlight stays on button 1, and only two buttons are shown, so
        // item 2 is refused.
        Play(tScene, "move Water", "item 1");
        Assert.False(tScene.mPlayController.mInventoryButtons[0].mBackgroundCover.activeSelf);
        Assert.True(tScene.mPlayController.mInventoryButtons[1].mBackgroundCover.activeSelf);
        Assert.Equal(LO.String("item_1_1_holywater_vase"), tScene.mPlayController.mInventoryButtons[1].mItemNameLabel.text);
        Assert.NotNull(tScene.Command("item 2"));
    }

    [Fact]
    public void ItemThatTheTileDoesNotTakeChangesNothing()
    {
        // Two taps close both door messages; the vase then finds no use there and stays.
        csExampleScene tScene = Run("set CharType Demian", "give item_1_2_empty_vase", "move Door", "tap", "tap", "item 0");
        Assert.Null(Message(tScene));
        Assert.Equal(1, Count(tScene, "item_1_2_empty_vase"));
    }

    [Fact]
    public void SteppingOnATileHandsItsMessageToTheEvent()
    {
        csExampleScene tScene = Run();
        csRecorder tRecorder = new GameObject("Recorder").AddComponent<csRecorder>();
        // The recorder replaces the water tile's event, so the test sees exactly what the pass
        // tile forwards on a step.
        tScene.mTiles["Water"].mTileController = tRecorder;
        Play(tScene, "move Water");
        Assert.Equal(new[] { "ACTION" }, tRecorder.mTags);
        Assert.Same(tScene.mTiles["Water"], tScene.mCharController.mCurrentTile);
    }

    [Fact]
    public void AnimationEventsPlayTheSoundAndReachTheReceiver()
    {
        csExampleScene tScene = Run();
        // Run ran no frames, so this first Frames call starts the behaviours, after which the
        // animated object's Animator holds the "default" trigger.
        tScene.Frames();
        Assert.Equal(new[] { "default" }, tScene.mAnimationEvent.GetComponent<Animator>().triggers);
        csRecorder tRecorder = new GameObject("Recorder").AddComponent<csRecorder>();
        tScene.mAnimationEvent.mNotifyObject = tRecorder;
        // The anim command plays the monster sound and notifies the recorder with
        // "DispatchAnimationEvent".
        Play(tScene, "anim");
        Assert.Equal(new[] { "sound_1_10_monster" }, Sounds(tScene));
        Assert.Equal(new[] { "DispatchAnimationEvent" }, tRecorder.mTags);

        // With no receiver and no sound name, anim is still accepted and adds no second sound.
        tScene.mAnimationEvent.mNotifyObject = null;
        tScene.mAnimationSound.mSoundName = null;
        Play(tScene, "anim");
        Assert.Single(Sounds(tScene));
    }

    [Fact]
    public void CustomEventHandsTheTileMessageOn()
    {
        csExampleScene tScene = Run();
        // StartCustomEvent on the water's pass tile brings up the water's opening message without
        // any step.
        tScene.mTiles["Water"].StartCustomEvent();
        Assert.Equal(LO.String("text_1_1_12"), Message(tScene));
    }

    [Fact]
    public void StringTableGivesTextsAndMissingKeysBack()
    {
        // "Torch" comes from the StringTable file under Resources; a key not in the table comes
        // back unchanged, through SysString as well.
        Assert.Equal("Torch", LO.String("item_1_3_torchlight"));
        Assert.Equal("no_such_key", LO.SysString("no_such_key"));
    }
}
