// The scenes in build order, built in code where Unity would load them from scene files: each holds
// the objects its jobs need, wired through the scripts' serialized fields (set by reflection, as
// Unity's loader does) and the buttons' onClick. This file: the helpers, Main Menu and Test_Scene.
using System;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.EventSystems;
using UnityEngine.Playables;
using UnityEngine.UI;
using TMPro;

public static partial class Scenes
{
    public static void Register()
    {
        // The flag makes any later Register call do nothing, so each scene is registered once.
        if (registered) return;
        registered = true;
        Host.Register("Main Menu", MainMenuScene);
        Host.Register("Main_Scene_1", MainScene1);
        Host.Register("Main_Scene_2", MainScene2);
        Host.Register("Test_Scene", TestScene);
    }

    static bool registered;

    /// <summary>
    /// The object is parented with worldPositionStays false and its localPosition is set
    /// afterwards, so at is an offset from the parent and not a world position. The active state is
    /// set last, after naming, tagging and placing.
    /// </summary>
    static GameObject Obj(string name, GameObject parent = null, string tag = null, bool active = true, Vector3 at = default)
    {
        var g = new GameObject(name);
        if (parent != null) g.transform.SetParent(parent.transform, false);
        if (tag != null) g.tag = tag;
        g.transform.localPosition = at;
        g.SetActive(active);
        return g;
    }

    /// <summary>
    /// The binding flags reach private [SerializeField] fields as well as public ones. A misspelled
    /// name gives null from GetField and then a NullReferenceException, and a value of the wrong
    /// type makes SetValue throw. The values are written only after AddComponent has returned.
    /// </summary>
    static T Add<T>(GameObject g, params (string field, object value)[] fields) where T : Component, new()
    {
        var component = g.AddComponent<T>();
        foreach (var (field, value) in fields)
            typeof(T).GetField(field, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).SetValue(component, value);
        return component;
    }

    /// <summary>
    /// A trigger is an Obj plus one BoxCollider; callers that need the collider fetch it with
    /// GetComponent, as the Ending does in MainScene2.
    /// </summary>
    static GameObject Trigger(string name, GameObject parent = null, string tag = null, Vector3 at = default)
    {
        var g = Obj(name, parent, tag, at: at);
        g.AddComponent<BoxCollider>();
        return g;
    }

    /// <summary>
    /// Listeners are added in argument order, which is the order a click runs them. With no
    /// arguments the button starts with no listener, and one can be added later.
    /// </summary>
    static Button Btn(GameObject g, params UnityAction[] onClick)
    {
        var button = g.AddComponent<Button>();
        foreach (var call in onClick) button.onClick.AddListener(call);
        return button;
    }

    // A pickable item: a trigger with RotateObject and a first child holding the mesh.
    static GameObject Item(string name, string tag, GameObject parent, float x = 0)
    {
        // The item sits at (x, 0, 0) relative to its parent, so items in a row differ only in x.
        // The mesh becomes the first child because nothing else is parented to the trigger before
        // it.
        var item = Trigger(name, parent, tag, at: new Vector3(x, 0, 0));
        Add<RotateObject>(item, ("rotation", new Vector3(0, 90, 0)));
        Add<MeshRenderer>(Obj(name + " Mesh", item));
        return item;
    }

    // A cutscene: off until a script switches it on; its director then plays for that long.
    static GameObject Cutscene(string name, double seconds, GameObject activationTrack)
    {
        // The object starts inactive, and activationTrack may be null, as for the two endings and
        // the test director.
        var g = Obj(name, active: false);
        Add<PlayableDirector>(g, ("duration", seconds), ("activationTrack", activationTrack));
        return g;
    }

    static void MainMenuScene()
    {
        Obj("Event System").AddComponent<EventSystem>();
        var canvas = Obj("Menu Canvas");
        canvas.AddComponent<Canvas>();
        var newGame = Obj("New Game", canvas);
        var settingsButton = Obj("Settings", canvas);
        var controlsButton = Obj("Controls", canvas);
        var creditsButton = Obj("Credits", canvas);
        var exit = Obj("Exit", canvas);
        var settings = Obj("Settings Panel", canvas, active: false);
        var volumeUp = Obj("Volume Up", settings);
        var volumeDown = Obj("Volume Down", settings);
        var slider = Add<Slider>(Obj("Volume Slider", settings), ("maxValue", 10f));
        var windowed = Obj("Windowed", settings);
        var windowedText = Add<TMP_Text>(Obj("Windowed Text", windowed), ("text", "Yes"));
        var settingsBack = Obj("Settings Back", settings);
        var controls = Obj("Controls Panel", canvas, active: false);
        var controlsBack = Obj("Controls Back", controls);
        var credits = Obj("Credits Panel", canvas, active: false);
        var creditsBack = Obj("Credits Back", credits);
        var fade = Obj("Fade", canvas, active: false);

        // The Settings, Controls and Credits panels start hidden. Each opening button switches its
        // panel on and then calls the MainMenu method for that panel, which is given the panel's
        // first selection: Volume Up, Controls Back or Credits Back.
        var menu = Add<MainMenu>(canvas, ("firstSelected", volumeUp), ("firstSelectedControls", controlsBack),
            ("firstSelectedCredits", creditsBack), ("fadeAnim", fade));
        var settingsManager = Add<SettingsManager>(canvas, ("windowedText", windowedText), ("volumeSlider", slider), ("newGame", newGame));
        var backToMenu = Add<ControlsAndCreditManager>(canvas, ("newGame", newGame));
        // NewGame is placed on the Fade object, and the New Game button runs menu.FadeOutAnim
        // before start.newGame.
        var start = fade.AddComponent<NewGame>();

        MenuButton(newGame, menu.FadeOutAnim, start.newGame);
        MenuButton(settingsButton, () => settings.SetActive(true), menu.SelectedInSettings);
        MenuButton(controlsButton, () => controls.SetActive(true), menu.SelectedInControls);
        MenuButton(creditsButton, () => credits.SetActive(true), menu.SelectedInCredits);
        MenuButton(exit, menu.ExitGame);
        MenuButton(volumeUp, settingsManager.VolumeUp);
        MenuButton(volumeDown, settingsManager.VolumeDown);
        MenuButton(windowed, settingsManager.Windowed);
        MenuButton(settingsBack, () => settings.SetActive(false), settingsManager.SelectedInMainMenu);
        MenuButton(controlsBack, () => controls.SetActive(false), backToMenu.SetSelectedInMainMenu);
        MenuButton(creditsBack, () => credits.SetActive(false), backToMenu.SetSelectedInMainMenu);
    }

    // A menu button plays its own click sound first (PlayingAudio), then does its job.
    static void MenuButton(GameObject g, params UnityAction[] onClick)
    {
        Add<AudioSource>(g, ("clip", new AudioClip("Click")));
        // Concat puts PlayingAudio's listener ahead of the caller's ones, and its AudioSource with
        // the Click clip is added on the same object just before.
        Btn(g, new UnityAction[] { g.AddComponent<PlayingAudio>().PlayAudio }.Concat(onClick).ToArray());
    }

    // The prototype scripts that would clash with the main ones.
    static void TestScene()
    {
        Obj("Event System").AddComponent<EventSystem>();
        var canvas = Obj("Canvas");
        canvas.AddComponent<Canvas>();
        var panel = Obj("Panel", canvas);
        Obj("Background", panel);
        var inventory = Obj("Inventory", panel, active: false);
        var dialogue = Obj("Dialogue", panel, active: false);
        var holder = Obj("Pickup Holder", panel);
        // Range builds the pairs slot1 to slot9, each holding a Slot i object tagged Empty. The
        // cast to object gives the tuples the (string, object) type that Add expects.
        var add = Add<AddToInventory>(canvas, Enumerable.Range(1, 9)
            .Select(i => ("slot" + i, (object)Obj($"Slot {i}", inventory, "Empty"))).ToArray());
        Btn(Obj("Yes", dialogue), add.AddInventory, () => dialogue.SetActive(false));

        var prefabs = Obj("Prefabs", active: false);
        var manager = Obj("Manager");
        // Pos1 and Pos2 are tagged with their own names and go both to Teleportprt2 and, as
        // Position1 and Position2, to moveplayer.
        var pos1 = Trigger("Pos1", tag: "Pos1", at: new Vector3(10, 0, 0));
        var pos2 = Trigger("Pos2", tag: "Pos2", at: new Vector3(90, 0, 40));
        // The test player starts inactive and is handed to startPlayer below.
        var player = Obj("Player", tag: "Player", active: false);
        Add<CharacterController>(player, ("isGrounded", true));
        Add<ItemPickUpVelrelorTest>(player, ("knife", Item("Knife Prefab", "Knife", prefabs)),
            ("handle", Item("Handle Prefab", "Handle", prefabs)), ("rock", Item("Rock Prefab", "Rock", prefabs)),
            ("remote", Item("Remote Prefab", "Remote", prefabs)), ("parentPickUp", holder), ("inventory", inventory),
            ("dialogue", dialogue));
        Add<Teleportprt2>(player, ("Player", player), ("manager", manager), ("Pos1", pos1), ("Pos2", pos2));
        Add<moveplayer>(player, ("Position1", pos1), ("Position2", pos2));
        Add<startPlayer>(Obj("Player Spawner"), ("player", player));
        var items = Obj("Items");
        foreach (var (tag, i) in new[] { "Knife", "Handle", "Rock", "Remote" }.Select((t, i) => (t, i)))
            Item(tag, tag, items, 5 * i);

        // The item starts 30 units up with a Rigidbody, and ItemDropRespawn gets the respawn point
        // at (0, 2, 5).
        var item = Obj("Item", at: new Vector3(0, 30, 0));
        item.AddComponent<BoxCollider>();
        Add<ItemDropRespawn>(Trigger("Drop Zone"), ("respawnPoint", Obj("Item Respawn", at: new Vector3(0, 2, 5))),
            ("item", item), ("itemRigidbody", item.AddComponent<Rigidbody>()));
        Trigger("Ground", tag: "Ground");
        var thrown = Obj("Thrown Object", at: new Vector3(3, 5, 0));
        thrown.AddComponent<BoxCollider>();
        thrown.AddComponent<Rigidbody>();
        thrown.AddComponent<ThrowObjectDestroy>();
        // Projectile and Target stand 20 apart in z, at -10 and 10, each with a BoxCollider.
        var projectile = Obj("Projectile", at: new Vector3(0, 1, -10));
        projectile.AddComponent<BoxCollider>();
        projectile.AddComponent<Rigidbody>();
        projectile.AddComponent<projectileAddon>();
        Obj("Target", at: new Vector3(0, 1, 10)).AddComponent<BoxCollider>();
        Add<CutsceneManager>(Obj("Cutscene Manager"), ("player", Obj("Cutscene Player")),
            ("playabledirector", Cutscene("Director", 5, null)));
    }
}
