// Main_Scene_1 and Main_Scene_2, and the objects that both share (the game canvas, the player,
// the game manager, the enemy, the doors' state, the checkpoint manager), built by one function
// as a prefab would be.
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.Playables;
using UnityEngine.UI;
using UnityEngine.Video;
using Cinemachine;
using TMPro;

public static partial class Scenes
{
    /// <summary>
    /// Each entry serves as both the name and the tag of an item; SharedGame takes the first four
    /// for its prefabs, and MainScene1 places all ten.
    /// </summary>
    static readonly string[] ItemTags =
        { "Knife", "Handle", "Rock", "Remote", "Key103", "StoreRoomKey", "Screwdriver", "Gear", "Crowbar", "CottageKey" };

    // Returns the player; manager is the object that teleports and respawns switch off.
    static GameObject SharedGame(Vector3 start, out GameObject manager)
    {
        Obj("Event System").AddComponent<EventSystem>();
        // The canvas comes first, so that FindGameObjectWithTag meets an item in the inventory
        // before its copy in the player's hand (EquipItem, UnequipIten).
        var canvas = Obj("Canvas");
        var staminaBar = Obj("Stamina Bar", canvas);
        var pickUp = Obj("Pick Up Manager", canvas);
        var dialogue = Obj("Dialogue", canvas, active: false);
        var dialogueText = Obj("Dialogue Text", dialogue);
        var yes = Obj("Yes", dialogue);
        var no = Obj("No", dialogue);
        var inventory = Obj("Inventory", canvas, active: false);
        // Range(1, 9) yields 1 to 9, so the slots run Slot 1 to Slot 9, all tagged Empty under the
        // hidden inventory. slots[0] is Slot 1, and each slot's button below is named after it, as
        // in "Slot 1 Button".
        var slots = Enumerable.Range(1, 9).Select(i => Obj($"Slot {i}", inventory, "Empty")).ToArray();
        var slotButtons = slots.Select(s => Obj(s.name + " Button", s)).ToArray();
        var options = Obj("Options Menu", canvas, "Options Menu", active: false);
        var equip = Obj("Equip", options);
        var unequip = Obj("Unequip", options, active: false);
        var use = Obj("Use", options);
        var putBack = Obj("Put back", options);
        var back = Obj("Back", options);
        var notAllowed = Obj("Not Allowed", canvas, active: false);
        var keypad = Obj("Keypad", canvas, active: false);
        var keypadText = Obj("Keypad Text", keypad);
        var death = Obj("Death Panel", canvas, active: false);
        var video = Obj("Death Video", death);
        var respawn = Obj("Respawn", death);
        var exitToMenu = Obj("Exit to Menu", death);
        var inspect = Obj("Inspect Panel", canvas, active: false);
        var inspectModel = Obj("Inspect Model", inspect);
        var inspectText = Obj("Inspect Text", inspect);
        var icon = Obj("Cursor Icon", canvas, active: false);
        // Prefabs is inactive, so the four prefab items built under it exist as values for the
        // pick-up scripts but none is active in the hierarchy.
        var prefabs = Obj("Prefabs", active: false);
        var player = Obj("Player", tag: "Player", at: start);
        var model = Add<Animator>(Obj("Player Model", player));
        var hand = Obj("Hand", player);
        // The manager comes back through the out parameter because the return value is the player.
        // MainScene1 passes it on to its puzzle manager and kill zone, and MainScene2 discards it.
        manager = Obj("Game Manager");
        var doorManager = Obj("Door Manager");
        var spawn = Obj("Spawn Point", at: start);

        canvas.AddComponent<Canvas>();
        canvas.AddComponent<WhereIsKnife>();
        Add<AudioSource>(canvas, ("clip", new AudioClip("Door Unlock")));
        var selected = Add<CurrentSelected>(canvas, ("optionsMenu", options));
        Add<FirstSelected>(canvas, ("firstItemSlot", slotButtons[0]), ("inventory", inventory), ("firstDialogue", yes),
            ("dialogue", dialogue), ("firstOption", equip), ("optionsMenu", options), ("icon", icon));
        var videoPlayer = Add<VideoPlayer>(video, ("clip", new VideoClip("Death", 3)));
        // The RawImage is added to the same Death Video object that holds the VideoPlayer. The
        // hidden Death Panel passed as BG is the same panel that Death and RealCheckpoint receive.
        var deathScene = Add<DeathSceneManager>(canvas, ("vidPlayer", videoPlayer), ("vidImage", video.AddComponent<RawImage>()), ("BG", death));
        // The StaminaManager below fetches this RectTransform with GetComponent, so it has to be
        // added before that call or the manager would get null.
        Add<RectTransform>(staminaBar, ("anchorMax", new Vector2(1, 1)));

        // Take(4) picks Knife, Handle, Rock and Remote, so prefab[0] to prefab[3] are "Knife
        // Prefab" to "Remote Prefab", in the same order as the fields below.
        var prefab = ItemTags.Take(4).Select(t => Item(t + " Prefab", t, prefabs)).ToArray();
        Add<PickUpItemsReworked>(pickUp, ("player", player), ("knife", prefab[0]), ("handle", prefab[1]), ("rock", prefab[2]),
            ("remote", prefab[3]), ("parentPickUp", pickUp), ("dialogue", dialogue), ("_playerAnim", model));
        Add<PickUpItems>(pickUp, ("knife", prefab[0]), ("handle", prefab[1]), ("rock", prefab[2]), ("remote", prefab[3]),
            ("parentPickUp", pickUp), ("inventory", inventory), ("dialogue", dialogue));
        Add<DialogueText>(dialogue, ("parentPickUp", pickUp), ("dialogueText", dialogueText.AddComponent<TMP_Text>()));
        var add = Add<AddToInventoryReworked>(dialogue, ("itemSlots", slots), ("pickUpManager", pickUp),
            ("itemPickUpManager", pickUp), ("optionsManager", options));
        // Listeners run in the order they were added, so AddInventory runs before the dialogue is
        // hidden; No follows the same order.
        Btn(yes, add.AddInventory, () => dialogue.SetActive(false));
        Btn(no, add.No, () => dialogue.SetActive(false));

        Add<InventoryShift>(inventory, ("itemSlots", slots));
        for (int i = 0; i < 9; i++)
        {
            Add<ItemSlot>(slots[i], ("buttonChild", slotButtons[i]), ("rotation", new Vector3(0, 90, 0)));
            var open = Add<OpenOptionsMenu>(slotButtons[i], ("optionsMenu", options), ("canvas", canvas));
            Btn(slotButtons[i], selected.Pressed, open.OpenMenu);
        }

        // These three buttons start without listeners so that they can be handed to OptionsMenu
        // and OptionsNav first. Their listeners are attached afterwards, once the components they
        // call exist.
        var equipButton = Btn(equip);
        var unequipButton = Btn(unequip);
        var useButton = Btn(use);
        var menu = Add<OptionsMenu>(options, ("equipButton", equipButton), ("unequiptButton", unequipButton),
            ("mainCanvas", canvas.GetComponent<Canvas>()));
        var optionsManager = Add<OptionsManager>(options, ("canvas", canvas), ("itemSlots", slots), ("doorManager", doorManager),
            ("notAllowedPopUp", notAllowed), ("pickUpItemsManager", pickUp));
        Add<OptionsNav>(options, ("equip", equipButton), ("unequip", unequipButton), ("use", useButton));
        equipButton.onClick.AddListener(menu.EquipTheItem);
        unequipButton.onClick.AddListener(Add<UnequipIten>(unequip, ("equipButton", equip)).Unequip);
        useButton.onClick.AddListener(optionsManager.Use);
        Btn(putBack, optionsManager.Equipt);
        Btn(back, () => options.SetActive(false), selected.ClosedOptions);

        var pad = Add<Keypad>(keypad, ("Ans", keypadText.AddComponent<Text>()), ("player", player), ("doorManager", doorManager));
        for (int digit = 0; digit <= 9; digit++)
        {
            // The copy is needed because a for loop's variable is shared by every pass. Lambdas
            // capturing digit would all read its final value 10, whereas number makes Digit 3 call
            // pad.Number(3).
            int number = digit;
            Btn(Obj($"Digit {digit}", keypad), () => pad.Number(number));
        }
        Btn(Obj("Execute", keypad), pad.Execute);
        Btn(Obj("Clear", keypad), pad.Clear);
        Btn(Obj("Close", keypad), pad.KeypadClose);

        Add<CharacterController>(player, ("isGrounded", true));
        Add<DectectingCollisions>(player, ("keypad", keypad));
        Add<PlayerTeleport>(player, ("Player", player), ("manager", manager));
        Add<InteractableCollision>(player, ("interactDisplay", inspect), ("interactDisplayModel", inspectModel),
            ("interactDisplayText", inspectText.AddComponent<TMP_Text>()));
        Add<Death>(player, ("BG", death));
        hand.AddComponent<EquipItem>();

        // The enemy stands 60 units further along z than the start; in MainScene1 that is (-173,
        // 9, -271) + (0, 0, 60) = (-173, 9, -211).
        var enemyAI = Trigger("Enemy", tag: "enemy", at: start + new Vector3(0, 0, 60)).AddComponent<enemyAI>();
        var controller = Add<managerController>(manager, ("enemyAIScript", enemyAI));
        controller.staminaManagerScript = Add<StaminaManager>(manager, ("stamina", 2000f), ("uiBar", staminaBar.GetComponent<RectTransform>()));
        // Every DoorOutput finds this component with FindObjectOfType when it starts, so all doors
        // read and write this one dictionary and currentDoor.
        doorManager.AddComponent<DoorsState>();
        // The respawn point handed over is the Spawn Point at the start position, and the Respawn
        // button on the death panel calls this checkpoint's clickToRespawn.
        var checkpoint = Add<RealCheckpoint>(Obj("Real Checkpoint"), ("gameManager", manager), ("player", player),
            ("respawnPoint", spawn), ("BGPanel", death));
        Btn(respawn, checkpoint.clickToRespawn);
        Btn(exitToMenu, deathScene.ExitToMenu);
        return player;
    }

    // A door or motor box: DoorOutput switches on opens, by default "<name> Open", once its tag is open.
    static void Door(string name, string key, GameObject parent, string tag = null, float x = 0, GameObject opens = null)
    {
        // ??= builds the default only when the caller passed nothing; it is created inactive at
        // the door's own spot, (x, 0, 20) under parent.
        opens ??= Obj(name + " Open", parent, active: false, at: new Vector3(x, 0, 20));
        // The tag defaults to the door's name, and DoorOutput looks that tag up in doorManager, so
        // an entry "Door 103" set true switches on Door 103 Open. All three motor boxes pass the
        // tag "Motorbox", so their one shared entry switches on all three Open objects at once.
        Add<DoorOutput>(Trigger(name, parent, tag ?? name, at: new Vector3(x, 0, 20)), ("doorKey", key), ("opens", opens));
    }

    static void MotorBoxes(GameObject parent)
    {
        string[] keys = { "Screwdriver", "Gear", "Handle" };
        // i = 0, 1, 2 gives Motorbox 1 at x 100 taking Screwdriver, Motorbox 2 at 110 taking Gear,
        // and Motorbox 3 at 120 taking Handle.
        for (int i = 0; i < 3; i++) Door($"Motorbox {i + 1}", keys[i], parent, "Motorbox", 100 + 10 * i);
    }

    static void MainScene1()
    {
        var player = SharedGame(new Vector3(-173, 9, -271), out var manager);

        var activator1 = Obj("cutsceneActivator");
        var activator2 = Obj("cutsceneActivatorCS2End");
        var activator3 = Obj("cutsceneActivatorCS3");
        var activator5 = Obj("cutsceneActivatorCS5");
        // Each five-second cutscene starts inactive and is given its own activator, which is also
        // handed to the script that plays it.
        GameObject cs1 = Cutscene("CS1", 5, activator1), cs2 = Cutscene("CS2", 5, activator2),
            cs3 = Cutscene("CS3", 5, activator3), cs5 = Cutscene("CS5", 5, activator5);
        Add<Scene1CS>(Obj("Scene1 Cutscenes"), ("cS1PlayAct", cs1), ("cS2PlayAct", cs2), ("cS3PlayAct", cs3),
            ("cutsceneActivator", activator1), ("cutsceneActivatorCS2End", activator2), ("player", player));
        var blocker = Obj("Storage Blocker");
        blocker.AddComponent<BoxCollider>();
        Add<OutsideStorageCol>(Trigger("Outside Storage", at: new Vector3(40, 0, -40)), ("cS5PlayAct", cs5), ("player", player),
            ("cutsceneActivatorCS3", activator5), ("boxCollider", blocker));
        Add<CS3Activator>(Trigger("CS3 Trigger", at: new Vector3(200, 0, 200)), ("cS3PlayAct", cs3), ("player", player),
            ("cutsceneActivatorCS3", activator3));
        // The cutscenes' timelines call Cyleno's lines as they start.
        var cyleno = Obj("Cyleno Sound");
        var sounds = Add<CylenoSoundManager>(cyleno, ("_aSource", cyleno.AddComponent<AudioSource>()),
            ("AudioClips", new[] { new AudioClip("Cyleno Wakes"), new AudioClip("Cyleno Storage") }));
        // The indexes follow the AudioClips array: CS1 plays clip 0, Cyleno Wakes, and CS5 plays
        // clip 1, Cyleno Storage.
        cs1.GetComponent<PlayableDirector>().played += _ => sounds.PlaySound(0);
        cs5.GetComponent<PlayableDirector>().played += _ => sounds.PlaySound(1);

        var teleports = Obj("Teleports");
        // Storeroom Teleport starts inactive and is what the Storeroom Door opens. Pos45, parented
        // under it, stays inactive in the hierarchy until that door's entry is set true.
        var storeroomTeleport = Obj("Storeroom Teleport", teleports, active: false);
        var teleport = player.GetComponent<PlayerTeleport>();
        // GetField with only a name finds public fields alone, so each Pos1 to Pos46 must be
        // public on PlayerTeleport; a missing one gives null and a NullReferenceException. Trigger
        // n is named and tagged "Pos" + n at x 10n, so Pos46 stands at (460, 0, 100).
        for (int n = 1; n <= 46; n++)
            typeof(PlayerTeleport).GetField("Pos" + n).SetValue(teleport,
                Trigger("Pos" + n, n == 45 ? storeroomTeleport : teleports, "Pos" + n, at: new Vector3(10 * n, 0, 100)));
        Add<PuzzleManager>(Obj("Puzzle Manager"), ("Player", player), ("manager", manager), ("storeroomTeleport", storeroomTeleport));

        var checkpoints = Obj("Checkpoints");
        Trigger("Checkpoint 1", checkpoints, at: new Vector3(-150, 9, -250)).AddComponent<PassCheckPoint>();
        Trigger("Checkpoint 2", checkpoints, at: new Vector3(-100, 9, -200)).AddComponent<PassCheckPoint>();
        var respawnCheckpoint = Trigger("Respawn Checkpoint", checkpoints, at: new Vector3(-50, 9, -150));
        Add<CheckpointRespawn>(respawnCheckpoint, ("checkPoint", respawnCheckpoint));
        Add<PlayerKillTest>(Trigger("Kill Zone", at: new Vector3(0, -20, 0)), ("player", player), ("gameManager", manager));
        Obj("Player Manager").AddComponent<PlayerManager>();

        var music = Obj("Audio Controller", tag: "AudioController");
        music.AddComponent<AudioSource>();
        Add<MusicManager>(music, ("Music", new[] { new AudioClip("Main Theme"), new AudioClip("Forest"), new AudioClip("Storage") }));
        // The numbers 1 and 2 are the positions of Forest and Storage in the Music array; Main
        // Theme sits at 0.
        Add<ChangeMusic>(Trigger("Music Zone 1", at: new Vector3(20, 0, 0)), ("ChangeMusicNo", 1));
        Add<ChangeMusic>(Trigger("Music Zone 2", at: new Vector3(40, 0, 0)), ("ChangeMusicNo", 2));
        var volumeOn = Obj("Volume On", active: false);
        Add<VolumeController>(Trigger("Volume Zone"), ("VolumeOn", volumeOn), ("VolumeOff", Obj("Volume Off")));
        Add<ColliderCamPan>(Trigger("Cam Pan Zone"), ("vcam", Add<CinemachineVirtualCamera>(Obj("Pan Camera"), ("Priority", 0))));

        var items = Obj("Items");
        // Item i lands at x 10i under Items, so Knife is at 0 and CottageKey at 90.
        for (int i = 0; i < ItemTags.Length; i++) Item(ItemTags[i], ItemTags[i], items, 10 * i);
        var interactable = Trigger("Old Photo", items, "Interactable", at: new Vector3(0, 0, 10));
        Add<InteractableObject>(interactable, ("intoText", "A photo of the cottage, years ago."),
            ("prefabAngle", new Vector3(0, 180, 0)), ("prefabScale", new Vector3(40, 40, 40)));
        Obj("Old Photo Mesh", interactable).AddComponent<MeshRenderer>();
        var doors = Obj("Doors");
        Door("Door 103", "Key103", doors, x: 0);
        // The storeroom door is the only door here given an object to open, the Storeroom
        // Teleport, so no Storeroom Door Open is built for it.
        Door("Storeroom Door", "StoreRoomKey", doors, x: 10, opens: storeroomTeleport);
        Door("Cottage Door", "CottageKey", doors, x: 20);
        Door("Shed Door", "Crowbar", doors, x: 30);
        Door("Door 15", "", doors, x: 40);
        Door("Door 104", "", doors, x: 50);
        MotorBoxes(doors);
        // The keypad triggers share x with Door 15 (40) and Door 104 (50) but stand at z 15, five
        // units short of the doors, and are tagged with their names.
        Trigger("KeyPadDoor15", doors, "KeyPadDoor15", at: new Vector3(40, 0, 15));
        Trigger("KeyPadDoor104", doors, "KeyPadDoor104", at: new Vector3(50, 0, 15));
    }

    static void MainScene2()
    {
        var player = SharedGame(new Vector3(0, 0, 0), out _);
        var activator = Obj("cutsceneActivatorCS4");
        Add<Scene2CS>(Obj("Scene2 Cutscenes"), ("cS4PlayAct", Cutscene("CS4", 5, activator)), ("player", player),
            ("cutsceneActivator", activator));
        var items = Obj("Items");
        // Select((t, i) => (t, i)) pairs each tag with its index, placing Knife, Screwdriver, Gear
        // and Handle at x 0, 10, 20 and 30. The last three are the keys the motor boxes below
        // take.
        foreach (var (tag, i) in new[] { "Knife", "Screwdriver", "Gear", "Handle" }.Select((t, i) => (t, i)))
            Item(tag, tag, items, 10 * i);
        MotorBoxes(Obj("Doors"));
        var ending = Trigger("Ending", at: new Vector3(0, 0, 300));
        Add<Scene3CS>(ending, ("cSGoodEndingPlayAct", Cutscene("Good Ending", 10, null)),
            ("cSBadEndingPlayAct", Cutscene("Bad Ending", 10, null)), ("player", player));
        // SpawnLastCollider receives the BoxCollider that Trigger put on the Ending object itself.
        Add<SpawnLastCollider>(ending, ("lastCollider", ending.GetComponent<BoxCollider>()));
    }
}
