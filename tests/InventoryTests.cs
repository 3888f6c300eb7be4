// Main_Scene_1: pickup, inventory, item options, put back, use, equip and keypads.
using TMPro;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class InventoryTests : Play
{
    /// <summary>
    /// The 10.2-second wait passes both 5-second intro cutscenes, CS1 then CS2, that
    /// IntroPlaysCS1ThenCS2ThenGivesThePlayerBack times. After it, the player can act.
    /// </summary>
    public InventoryTests() => Run("load Main_Scene_1", "wait 10.2");

    /// <summary>
    /// The Pick Up Manager's children are the copies shown while the pickup dialogue waits for an
    /// answer. A child count of 0 means no copy is pending.
    /// </summary>
    static Transform Display => Find("Pick Up Manager").transform;

    /// <summary>
    /// An item's first child carries its visible mesh. The tests read whether that renderer is
    /// enabled to tell whether the item still shows in the world.
    /// </summary>
    static MeshRenderer Mesh(string item) => Find(item).transform.GetChild(0).GetComponent<MeshRenderer>();

    [Fact]
    public void PickingUpTheKnifeFilesACopyIntoTheFirstEmptySlot()
    {
        // The copy exists before any answer is given: it has scale 75 and layer 5, it spins (its y
        // angle is nonzero), and the player model gets the PickUp trigger.
        Run("enter Knife", "key E", "key");
        var copy = Display.GetChild(0);
        Assert.Equal(("(75, 75, 75)", 5), (copy.localScale.ToString(), copy.gameObject.layer));
        Assert.Contains("trigger:PickUp", Host.Show(Find("Player Model")));
        Assert.Equal("You found a  <color=green>Knife</color>. Add to inventory?", Get<TMP_Text>("Dialogue Text").text);
        Assert.NotEqual(0, copy.eulerAngles.y);
        // Yes moves the same Transform rather than making a new one. Assert.Same proves it becomes
        // slot 1's second child, now at scale 50. The world knife keeps its place but loses its
        // mesh and is retagged Knife Dropped.
        Run("click Yes");
        Assert.Equal("Knife Dropped", Find("Knife").tag);
        Assert.False(Mesh("Knife").enabled);
        Assert.Equal("Full", Find("Slot 1").tag);
        Assert.Same(copy, Find("Slot 1").transform.GetChild(1));
        Assert.Equal("(50, 50, 50)", copy.localScale.ToString());
        Assert.True(Get<WhereIsKnife>("Canvas").knifeInInvent);
    }

    [Fact]
    public void NoOrAFullInventoryDiscardsTheCopyATakenItemStaysTakenAndItsColliderGoesOff()
    {
        // No discards the copy and leaves the Rock tag as it was, so the same rock can still be
        // taken.
        Run("enter Rock", "key E", "click No", "key");
        Assert.Equal(0, Display.childCount);
        Assert.Equal("Rock", Find("Rock").tag);
        // After Yes, a second E inside the same trigger neither spawns a copy nor opens the
        // dialogue.
        Run("key E", "click Yes", "key E");
        Assert.Equal(0, Display.childCount);
        Assert.False(Active("Dialogue"));
        // Leaving the trigger of a taken item turns its collider off.
        Run("exit Rock");
        Assert.False(Get<BoxCollider>("Rock").enabled);
        // With the rock and these eight items held, one more pickup is refused. The copy is
        // discarded, and the CottageKey keeps its tag and visible mesh.
        foreach (var item in new[] { "Knife", "Handle", "Remote", "Key103", "StoreRoomKey", "Screwdriver", "Gear", "Crowbar" })
            PickUp(item);
        Run("enter CottageKey", "key E", "click Yes", "key");
        Assert.Equal(0, Display.childCount);
        Assert.Equal("CottageKey", Find("CottageKey").tag);
        Assert.True(Mesh("CottageKey").enabled);
    }

    [Fact]
    public void NumberPadShowsOneDebugItemAtATime()
    {
        // Two number keys leave only one copy, the rock's, so a second debug key replaces the
        // first copy instead of adding another.
        Run("key Keypad3", "key Keypad1");
        Assert.Equal(1, Display.childCount);
        Assert.Equal("Rock", Display.GetChild(0).tag);
        Assert.True(Active("Dialogue"));
    }

    [Fact]
    public void InventoryShowsFullSlotsSpinsTheFocusedItemAndEscapeClosesIt()
    {
        PickUp("Knife");
        PickUp("Rock");
        // Only full slots show: with two items held, Slot 3 stays hidden. Focus starts on Slot 1
        // Button, and only the focused slot's item spins.
        Run("key I", "key");
        Assert.True(Active("Slot 2"));
        Assert.False(Active("Slot 3"));
        Assert.Equal("Slot 1", Get<InventoryShift>("Inventory").firstInventorySlot.name);
        Assert.Equal("Slot 1 Button", Selected());
        Assert.True(Active("Cursor Icon"));
        Assert.NotEqual(0, Find("Slot 1").transform.GetChild(1).eulerAngles.y);
        Assert.Equal(0, Find("Slot 2").transform.GetChild(1).eulerAngles.y);
        // Escape from the options menu closes only that menu. A further Escape from the slot grid
        // closes the inventory and the cursor icon. Reopening focuses slot 1 again, not the slot
        // that was selected last.
        Run("click Slot 1 Button", "key Escape");
        Assert.False(Active("Options Menu"));
        Assert.True(Active("Inventory"));
        Run("select Slot 2 Button", "key Escape", "key");
        Assert.False(Active("Inventory"));
        Assert.False(Active("Cursor Icon"));
        Run("key I", "key");
        Assert.Equal("Slot 1 Button", Selected());
    }

    [Fact]
    public void SlotButtonOpensItsOptionsAndBackReturnsFocusToIt()
    {
        PickUp("Knife");
        Run("key I", "click Slot 1 Button", "key");
        Assert.True(Active("Options Menu"));
        // While its options are open, the slot button is not interactable, and Use navigates up to
        // Equip. Back makes the button interactable again and puts focus back on it.
        Assert.False(Get<Button>("Slot 1 Button").interactable);
        Assert.Equal("Equip", Get<Button>("Use").navigation.selectOnUp.name);
        Run("click Back", "key");
        Assert.Equal("Slot 1 Button", Selected());
        Assert.True(Get<Button>("Slot 1 Button").interactable);
    }

    [Fact]
    public void PutBackReturnsTheItemToTheWorld()
    {
        PickUp("Knife");
        // Put back restores the item's tag, mesh and collider, marks the slot Empty with one child
        // left, and clears both knifeInInvent and isFirst.
        Run("key I", "click Slot 1 Button", "click Put back", "key");
        Assert.Equal("Knife", Find("Knife").tag);
        Assert.True(Mesh("Knife").enabled);
        Assert.True(Get<BoxCollider>("Knife").enabled);
        Assert.Equal("Empty", Find("Slot 1").tag);
        Assert.Equal(1, Find("Slot 1").transform.childCount);
        Assert.False(Get<WhereIsKnife>("Canvas").knifeInInvent);
        Assert.False(Get<ItemSlot>("Slot 1").isFirst);
    }

    [Fact]
    public void TheDoorsKeyOpensItAndAnyOtherItemIsRefused()
    {
        PickUp("Rock");
        PickUp("Key103");
        // At Door 103, using the rock in slot 1 shows Not Allowed. Using Key103 in slot 2 sets the
        // door's entry in doorManager, opens only that door and plays the Canvas audio.
        Run("enter Door 103", "key I", "click Slot 1 Button", "click Use", "key");
        Assert.True(Active("Not Allowed"));
        Assert.False(Active("Door 103 Open"));
        Run("click Back", "click Slot 2 Button", "click Use", "key");
        Assert.True(Get<DoorsState>("Door Manager").doorManager["Door 103"]);
        Assert.True(Active("Door 103 Open"));
        Assert.False(Active("Cottage Door Open"));
        Assert.True(Get<AudioSource>("Canvas").isPlaying);
    }

    [Fact]
    public void EquipHoldsACopyOfTheChosenSlotsItemUntilUnequip()
    {
        PickUp("Rock");
        PickUp("Key103");
        // Equip puts an Equipped Item under Hand that carries the slot item's mesh at scale 50. It
        // hides Equip, so Use's up navigation moves to Unequip.
        Run("key I", "click Slot 2 Button", "click Equip", "key");
        var held = Find("Equipped Item").transform;
        Assert.Equal(("Hand", "Key103 Mesh"), (held.parent.name, held.GetChild(0).name));
        Assert.Equal("(50, 50, 50)", held.localScale.ToString());
        Assert.False(Active("Equip"));
        Assert.Equal("Unequip", Get<Button>("Use").navigation.selectOnUp.name);
        // While something is held, another Equip is only logged. Unequip destroys the held object
        // and brings the Equip button back as interactable.
        Run("click Back", "click Slot 1 Button", "click Equip");
        Assert.Contains("Equip can't be pressed now", log.ToString());
        Run("click Unequip", "key");
        Assert.Null(Find("Equipped Item"));
        Assert.True(Active("Equip"));
        Assert.True(Get<Button>("Equip").interactable);
    }

    [Fact]
    public void KeypadOpensItsDoorOnlyWithItsCode()
    {
        var display = Find("Keypad Text").GetComponent<Text>();
        Run("enter KeyPadDoor104", "key E");
        Assert.True(Active("Keypad"));
        // The correct code is read from the Keypad component. A wrong entry shows INCORRECT, and
        // the display clears 2 seconds later.
        Assert.Equal("3527", Get<Keypad>("Keypad").Answer);
        Run("click Digit 6", "click Digit 5", "click Execute");
        Assert.Equal("INCORRECT", display.text);
        Run("wait 2");
        Assert.Equal("", display.text);
        // Only four digits are shown after five clicks, so the trailing 1 is dropped and the entry
        // still matches 3527.
        foreach (var digit in "35271") Run($"click Digit {digit}");
        Assert.Equal("3527", display.text);
        Run("click Execute", "key");
        Assert.Equal("CORRECT", display.text);
        Assert.True(Active("Door 104 Open"));
        Assert.False(Active("Door 15 Open"));
        Run("click Close");
        Assert.False(Active("Keypad"));
    }
}
