// Main_Scene_1: cutscenes, movement, teleports, checkpoints and death, music, camera, puzzle.
using Cinemachine;
using TMPro;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Video;
using Xunit;

public class WorldTests : Play
{
    // Past the intro cutscenes, with the player in control.
    static void StartGame() => Run("load Main_Scene_1", "wait 10.2");

    [Fact]
    public void IntroPlaysCS1ThenCS2ThenGivesThePlayerBack()
    {
        // The intro timeline runs CS1 for 5 seconds, then CS2 for 5, with the player hidden
        // throughout.
        Run("load Main_Scene_1", "wait 0.1");
        Assert.False(Active("Player"));
        Assert.True(Active("CS1"));
        Run("wait 5");
        Assert.False(Active("CS1"));
        Assert.True(Active("CS2"));
        Assert.False(Active("Player"));
        Run("wait 5");
        Assert.False(Active("CS2"));
        Assert.True(Active("Player"));
    }

    [Fact]
    public void TankControlsSprintReverseCrouchAndDisabled()
    {
        Run("load Main_Scene_1");
        // The bar's anchorMax.x is set to 0.5 before the wait so that its later width can be
        // checked. At 1800 of the 2000 stamina seen when full, the bar is 1800/2000 × 0.5 = 0.45.
        Get<RectTransform>("Stamina Bar").anchorMax = new Vector2(0.5f, 1);
        Run("wait 10.2");
        var player = Find("Player").transform;
        var control = Get<managerController>("Game Manager");
        var enemy = Get<enemyAI>("Enemy");
        float z = player.position.z;
        // One second of W moves the player 25 units, which is the walk speed of 25.
        Run("hold W 1", "key");
        Assert.Equal(z + 25, player.position.z, 2);
        // Shift raises the speed to 40 and sets isRun. Half a second of sprinting takes stamina
        // from 2000 to 1800.
        Run("hold W LeftShift 0.5");
        Assert.Equal(40, control.moveSpeed);
        Assert.True(Get<Animator>("Player Model").GetBool("isRun"));
        Assert.Equal(1800, Get<StaminaManager>("Game Manager").stamina);
        Assert.Equal(0.45f, Get<RectTransform>("Stamina Bar").anchorMax.x, 3);
        // Reversing uses speed 18 and the walk animation, and it turns sprint off.
        Run("hold S 0.1");
        Assert.Equal(18, control.moveSpeed);
        Assert.True(Get<Animator>("Player Model").GetBool("isWalk"));
        Assert.False(control.allowSprint);
        // Crouching drops the speed to 15 and narrows the enemy's view from 120/150 to 90/120; a
        // second Q restores it.
        Run("key Q", "hold W 0.1");
        Assert.Equal(15, control.moveSpeed);
        Assert.True(Get<Animator>("Player Model").GetBool("isCrouch"));
        Assert.Equal((90f, 120f), (enemy.viewAngle, enemy.viewRadius));
        Run("key Q");
        Assert.Equal((120f, 150f), (enemy.viewAngle, enemy.viewRadius));
        // With playerdisabled set, holding W leaves the position unchanged.
        Run("set Game Manager managerController playerdisabled true");
        z = player.position.z;
        Run("hold W 1");
        Assert.Equal(z, player.position.z);
    }

    [Fact]
    public void OutOfStaminaNoSprintUntilItIsFullAgain()
    {
        StartGame();
        var control = Get<managerController>("Game Manager");
        var stamina = Get<StaminaManager>("Game Manager");
        // At 200 stamina per half second, a full 2000 is gone after about 5 seconds, so 6 seconds
        // ends with sprint locked out and the speed back at 25.
        Run("hold W LeftShift 6");
        Assert.False(control.allowSprint);
        Assert.Equal(25, control.moveSpeed);
        // Holding Shift while locked out keeps the walk speed, and stamina regains to between 1100
        // and 1300. Sprint only comes back once it is full at 2000.
        Run("hold W LeftShift 5");
        Assert.Equal(25, control.moveSpeed);
        Assert.InRange(stamina.stamina, 1100, 1300);
        Run("wait 4.1");
        Assert.Equal(2000, stamina.stamina);
        Assert.True(control.allowSprint);
        Run("key S", "wait 1", "hold W LeftShift 1");
        Assert.Equal(40, control.moveSpeed);
    }

    [Fact]
    public void InspectShowsACopyWithItsTextUntilThePlayerLeaves()
    {
        StartGame();
        // Inspecting shows a layer-5 copy whose inner child has scale 40 and a 180-degree turn,
        // together with the item's text. Leaving the trigger removes the copy.
        Run("enter Old Photo", "key E");
        Assert.True(Active("Inspect Panel"));
        var copy = Find("Inspect Model").transform.GetChild(0);
        Assert.Equal(5, copy.gameObject.layer);
        Assert.Equal("(40, 40, 40)", copy.GetChild(0).localScale.ToString());
        Assert.Equal("(0, 180, 0)", copy.GetChild(0).eulerAngles.ToString());
        Assert.Equal("A photo of the cottage, years ago.", Get<TMP_Text>("Inspect Text").text);
        Run("exit Old Photo");
        Assert.Equal(0, Find("Inspect Model").transform.childCount);
    }

    [Fact]
    public void TeleportSpotSendsThePlayerToItsPartnerWithTheManagerOff()
    {
        StartGame();
        // Pos4's partner is Pos3. Game Manager stays off for the whole trip and returns 2 seconds
        // after the move.
        Run("enter Pos4", "key E");
        Assert.False(Active("Game Manager"));
        Run("wait 2");
        Assert.Equal(Position("Pos3"), Position("Player"));
        Assert.False(Active("Game Manager"));
        Run("wait 2");
        Assert.True(Active("Game Manager"));
    }

    [Fact]
    public void KillZoneRespawnsThePlayerAtTheLastCheckpointTouched()
    {
        StartGame();
        // Only the last checkpoint touched counts, so the respawn lands on Checkpoint 2. Game
        // Manager is off for 2 seconds, and the move happens after the first.
        Run("enter Checkpoint 1", "enter Checkpoint 2", "enter Kill Zone");
        Assert.False(Active("Game Manager"));
        Run("wait 1");
        Assert.Equal(Position("Checkpoint 2"), Position("Player"));
        Run("wait 1");
        Assert.True(Active("Game Manager"));
    }

    [Fact]
    public void EnemyShowsTheDeathPanelWhoseVideoPlaysAtTheSettingsVolume()
    {
        Run("load Main Menu", "click Settings");
        // The death video's direct audio volume is expected to be 0.7 after seven Volume Up
        // clicks, one tenth per step.
        for (int i = 0; i < 7; i++) Run("click Volume Up");
        Run("click New Game", "wait 10.2", "enter Checkpoint 1", "enter Enemy");
        var video = Get<VideoPlayer>("Death Video");
        Assert.True(Active("Death Panel"));
        Assert.True(video.isPlaying);
        Assert.Equal(0.7f, video.GetDirectAudioVolume(0), 3);
        Run("wait 3");
        Assert.False(video.isPlaying);
        Assert.False(Get<RawImage>("Death Video").enabled);
        Run("click Respawn");
        Assert.False(Active("Death Panel"));
        Assert.Equal(Position("Checkpoint 1"), Position("Player"));
        // Keypad9 brings the death panel up directly, and Exit to Menu goes back to scene index 0.
        Run("key Keypad9");
        Assert.True(Active("Death Panel"));
        Run("click Exit to Menu");
        Assert.Equal(0, Host.SceneIndex);
    }

    [Fact]
    public void RespawnCheckpointIsWhereTheSceneNextPutsThePlayer()
    {
        StartGame();
        // The position of the respawn checkpoint is kept across reloading the scene.
        Run("enter Respawn Checkpoint", "load Main_Scene_1");
        Assert.Equal(Position("Respawn Checkpoint"), Position("Player"));
    }

    [Fact]
    public void StorageCutsceneHidesThePlayerAndCS3MovesOnToTheNextScene()
    {
        StartGame();
        // Outside Storage plays CS5, hides the player and removes Storage Blocker, and the player
        // returns after 5.1 seconds. CS3 then hides the player again and moves on to scene index
        // 2.
        Run("enter Outside Storage");
        Assert.True(Active("CS5"));
        Assert.False(Active("Player"));
        Assert.False(Active("Storage Blocker"));
        Run("wait 5.1");
        Assert.False(Active("CS5"));
        Assert.True(Active("Player"));
        Run("enter CS3 Trigger", "key");
        Assert.True(Active("CS3"));
        Assert.False(Active("Player"));
        Run("wait 5.1");
        Assert.Equal(2, Host.SceneIndex);
    }

    [Fact]
    public void MusicZonesCylenosLinesAndTheVolumeZone()
    {
        Run("load Main_Scene_1", "wait 0.1");
        Assert.Equal("Cyleno Wakes", Get<AudioSource>("Cyleno Sound").clip.name);
        Run("wait 10.1", "enter Music Zone 1");
        Assert.Equal("Forest", Get<AudioSource>("Audio Controller").clip.name);
        Assert.True(Get<AudioSource>("Audio Controller").isPlaying);
        Run("enter Volume Zone");
        Assert.True(Active("Volume On"));
        Assert.False(Active("Volume Off"));
    }

    [Fact]
    public void CameraPanIsLiveOnlyInsideItsZone()
    {
        StartGame();
        Run("enter Cam Pan Zone");
        // The pan camera has priority 1 only while the player is inside the zone and 0 after
        // leaving it.
        Assert.Equal(1, Get<CinemachineVirtualCamera>("Pan Camera").Priority);
        Run("exit Cam Pan Zone");
        Assert.Equal(0, Get<CinemachineVirtualCamera>("Pan Camera").Priority);
    }

    [Fact]
    public void StoreroomTeleportOpensWithThePuzzleFlagOrTheStoreroomKey()
    {
        StartGame();
        // Either route opens the teleport. The second StartGame reloads the scene, so the flag is
        // unset again, and using the storeroom key at the door makes Pos45 send the player to
        // Pos46.
        Run("set Puzzle Manager PuzzleManager usesStoreroomKey true", "key");
        Assert.True(Active("Storeroom Teleport"));
        StartGame();
        Run("key");
        Assert.False(Active("Storeroom Teleport"));
        PickUp("StoreRoomKey");
        Run("enter Storeroom Door", "key I", "click Slot 1 Button", "click Use", "key", "enter Pos45", "key E", "wait 2");
        Assert.Equal(Position("Pos46"), Position("Player"));
    }
}
