// Main_Scene_2: its intro, the motor boxes and both endings.
using UnityEngine;
using Xunit;

public class EndingTests : Play
{
    public EndingTests() => Run("load Main_Scene_2");

    // From the start of the scene: the three motor boxes fixed, with or without the knife.
    static void FixTheMotorBoxes(bool withKnife)
    {
        // Waiting 5.1 seconds outlasts the 5-second intro checked in
        // IntroHidesThePlayerWhileCS4Plays, so the player is back in control before the first
        // pickup.
        Run("wait 5.1");
        foreach (var item in withKnife ? new[] { "Knife", "Screwdriver", "Gear", "Handle" } : new[] { "Screwdriver", "Gear", "Handle" })
            PickUp(item);
        Run("key I");
        // The knife, when carried, is picked up first and takes slot 1, which pushes each part up
        // one slot. Box 1 therefore gets the screwdriver from Slot 2 with the knife and from Slot
        // 1 without it; box 3 gets the handle from Slot 4 or Slot 3.
        for (int box = 1; box <= 3; box++)
            Run($"enter Motorbox {box}", $"click Slot {box + (withKnife ? 1 : 0)} Button", "click Use", "click Back");
        Run("key Escape", "key");
        // Both ending tests rely on these two checks: a motor count of 3 and the motorBoxComplete
        // flag set on the Canvas.
        Assert.Equal(3, Get<DoorsState>("Door Manager").motorCount);
        Assert.True(Get<WhereIsKnife>("Canvas").motorBoxComplete);
    }

    [Fact]
    public void IntroHidesThePlayerWhileCS4Plays()
    {
        Run("wait 0.1");
        Assert.False(Active("Player"));
        Assert.True(Active("CS4"));
        Run("wait 5");
        Assert.True(Active("Player"));
        Assert.False(Active("CS4"));
    }

    [Fact]
    public void WithTheKnifeTheGoodEndingPlaysAndHidesThePlayer()
    {
        FixTheMotorBoxes(withKnife: true);
        Run("enter Ending");
        Assert.True(Active("Good Ending"));
        Assert.False(Active("Bad Ending"));
        // With the knife, the player is hidden as the good ending plays; in the bad ending below,
        // the player stays active.
        Assert.False(Active("Player"));
    }

    [Fact]
    public void WithoutTheKnifeTheBadEndingPlays()
    {
        FixTheMotorBoxes(withKnife: false);
        Run("enter Ending");
        Assert.True(Active("Bad Ending"));
        Assert.False(Active("Good Ending"));
        Assert.True(Active("Player"));
    }

    [Fact]
    public void OnlyTheRightItemCountsAndTheEndingStaysShutUntilAllThreeAre()
    {
        Run("wait 5.1");
        PickUp("Knife");
        PickUp("Screwdriver");
        // The knife sits in slot 1 and the screwdriver in slot 2. Motorbox 1 refuses the knife
        // with Not Allowed and leaves the count at 0.
        Run("key I", "enter Motorbox 1", "click Slot 1 Button", "click Use", "click Back");
        Assert.True(Active("Not Allowed"));
        Assert.Equal(0, Get<DoorsState>("Door Manager").motorCount);
        // The test is still inside Motorbox 1 after Back, so the screwdriver from Slot 2 is
        // accepted and the count rises to 1.
        Run("click Slot 2 Button", "click Use", "click Back", "key Escape", "key");
        Assert.Equal(1, Get<DoorsState>("Door Manager").motorCount);
        // With one box of three fixed, the Ending collider is off, and entering it starts neither
        // ending.
        Assert.False(Get<BoxCollider>("Ending").enabled);
        Run("enter Ending");
        Assert.False(Active("Good Ending"));
        Assert.False(Active("Bad Ending"));
        // Setting the flag directly shows that the Ending collider follows motorBoxComplete in
        // both directions, whatever the motor count is.
        Run("set Canvas WhereIsKnife motorBoxComplete true", "key");
        Assert.True(Get<BoxCollider>("Ending").enabled);
        Run("set Canvas WhereIsKnife motorBoxComplete false", "key");
        Assert.False(Get<BoxCollider>("Ending").enabled);
    }
}
