// Test_Scene: the prototype scripts.
using UnityEngine;
using Xunit;

public class PrototypeTests : Play
{
    /// <summary>
    /// xUnit builds a fresh instance for every test, so each one starts on a newly loaded
    /// Test_Scene.
    /// </summary>
    public PrototypeTests() => Run("load Test_Scene", "key");

    [Fact]
    public void PickupSpawnsOneCopyInTheHolderAndTheInventoryOpensAndCloses()
    {
        var holder = Find("Pickup Holder").transform;
        // A second E inside the same trigger adds no copy: the holder keeps one Handle copy at
        // scale 75, and the dialogue stays open.
        Run("enter Handle", "key E", "key E");
        Assert.Equal(1, holder.childCount);
        Assert.Equal(("Handle", "(75, 75, 75)"), (holder.GetChild(0).tag, holder.GetChild(0).localScale.ToString()));
        Assert.True(Active("Dialogue"));
        Run("key I");
        Assert.True(Active("Inventory"));
        Run("key Escape");
        Assert.False(Active("Inventory"));
    }

    [Fact]
    public void YesMovesTheHeldItemIntoTheFirstEmptySlot()
    {
        PickUp("Rock");
        PickUp("Knife");
        // In this scene a slot holds its item as child 0, and the moved item ends up at scale 50.
        Assert.Equal(("Full", "Rock"), (Find("Slot 1").tag, Find("Slot 1").transform.GetChild(0).tag));
        Assert.Equal(("Full", "Knife"), (Find("Slot 2").tag, Find("Slot 2").transform.GetChild(0).tag));
        Assert.Equal("(50, 50, 50)", Find("Slot 2").transform.GetChild(0).localScale.ToString());
        Assert.Equal("Empty", Find("Slot 3").tag);
    }

    [Fact]
    public void PrototypeTeleportMovesBetweenPos1AndPos2AndLogsIt()
    {
        // Using Pos1 logs the move and deactivates Manager. The player reaches Pos2 after 2
        // seconds, and Manager comes back 2 seconds later.
        Run("enter Pos1", "key E");
        Assert.Contains("Player To POS 2", log.ToString());
        Assert.False(Active("Manager"));
        Run("wait 2");
        Assert.Equal(Position("Pos2"), Position("Player"));
        Run("wait 2");
        Assert.True(Active("Manager"));
    }

    [Fact]
    public void AnObjectNamedItemPutsTheItemBackAtItsRespawnPoint()
    {
        // The drop zone reacts to the object named Item: it moves it to Item Respawn and makes its
        // body kinematic.
        Run("enter Drop Zone Item");
        Assert.Equal(Position("Item Respawn"), Position("Item"));
        Assert.True(Get<Rigidbody>("Item").isKinematic);
    }

    [Fact]
    public void ThrownObjectNoticesTheGround()
    {
        Run("enter Ground Thrown Object");
        Assert.True(Get<ThrowObjectDestroy>("Thrown Object").onjectOnGround);
    }

    [Fact]
    public void ProjectileSticksAndIsDestroyedOnItsFirstHit()
    {
        // The body is fetched before the hit because Find returns null for Projectile afterwards.
        var body = Get<Rigidbody>("Projectile");
        Run("hit Target Projectile");
        Assert.True(body.isKinematic);
        Assert.Null(Find("Projectile"));
    }

    [Fact]
    public void StartPlayerShowsThePlayerAndCutsceneManagerSwapsPlayerAndDirector()
    {
        Assert.True(Active("Player"));
        Assert.True(Active("Cutscene Player"));
        Assert.False(Active("Director"));
        // Setting isCutscenePlaying hides Cutscene Player and shows Director.
        Run("set Cutscene Manager CutsceneManager isCutscenePlaying true", "key");
        Assert.False(Active("Cutscene Player"));
        Assert.True(Active("Director"));
    }
}
