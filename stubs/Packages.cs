// Stand-in for the Unity packages that the game's scripts use (UI, EventSystems, Events,
// SceneManagement, Video, Playables, InputSystem, TMPro, Cinemachine), not the packages
// themselves. Only the members that src/ and play/ call.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine.Events
{
    public delegate void UnityAction();

    public class UnityEvent
    {
        readonly List<UnityAction> listeners = new List<UnityAction>();
        public void AddListener(UnityAction call) => listeners.Add(call);
        public void Invoke()
        {
            foreach (var call in listeners.ToList()) call();
        }
    }
}

namespace UnityEngine.UI
{
    public struct Navigation
    {
        public enum Mode { None = 0, Horizontal = 1, Vertical = 2, Automatic = 3, Explicit = 4 }
        public Mode mode;
        public Selectable selectOnUp, selectOnDown;
        public override string ToString() =>
            mode == Mode.Explicit ? $"Explicit(up={Host.Format(selectOnUp)} down={Host.Format(selectOnDown)})" : mode.ToString();
    }

    public class Selectable : MonoBehaviour
    {
        public bool interactable = true;
        public Navigation navigation = new Navigation { mode = Navigation.Mode.Automatic };
        public bool IsActive() => isActiveAndEnabled;
    }

    public class Button : Selectable
    {
        public class ButtonClickedEvent : Events.UnityEvent { }
        public ButtonClickedEvent onClick = new ButtonClickedEvent();
    }

    public class Slider : Selectable
    {
        public float minValue, maxValue = 1;
        float current;
        public float value { get => current; set => current = Math.Clamp(value, minValue, maxValue); }
        internal override string State() => base.State() + $" value={Host.Format(current)}";
    }

    public class Text : MonoBehaviour
    {
        public string text = "";
    }

    public class RawImage : MonoBehaviour { }
}

namespace UnityEngine.EventSystems
{
    public class BaseEventData
    {
        public BaseEventData(EventSystem eventSystem) { }
    }

    public class EventSystem : MonoBehaviour
    {
        public static EventSystem current;
        public GameObject currentSelectedGameObject { get; private set; }
        public void SetSelectedGameObject(GameObject selected) => currentSelectedGameObject = selected;
        public void SetSelectedGameObject(GameObject selected, BaseEventData pointer) => currentSelectedGameObject = selected;
        void OnEnable() => current = this;
        internal override string State() => $" selected={Host.Format(currentSelectedGameObject)}";
    }
}

namespace UnityEngine.SceneManagement
{
    public enum LoadSceneMode { Single, Additive }

    public struct Scene
    {
        public int buildIndex;
    }

    public static class SceneManager
    {
        public static Scene GetActiveScene() =>
            new Scene { buildIndex = Engine.activeScene };

        public static void LoadScene(int sceneBuildIndex)
        {
            if (sceneBuildIndex >= 0 && sceneBuildIndex < Engine.scenes.Count) Engine.pendingScene = sceneBuildIndex;
            else Host.Out.WriteLine($"Scene with build index {sceneBuildIndex} couldn't be loaded because it is not in the build settings");
        }

        public static void LoadScene(string sceneName, LoadSceneMode mode = LoadSceneMode.Single) =>
            LoadScene(Engine.scenes.FindIndex(s => s.name == sceneName));
    }
}

namespace UnityEngine.Video
{
    public class VideoClip : Object
    {
        public VideoClip(string name, double length) { this.name = name; this.length = length; }
        public double length { get; }
    }

    /// <summary>Plays when switched on; after its clip's length it stops and raises loopPointReached.</summary>
    public class VideoPlayer : Behaviour
    {
        public delegate void EventHandler(VideoPlayer source);
        public event EventHandler loopPointReached;
        public VideoClip clip;
        public double time;
        public bool isPlaying { get; private set; }
        float volume = 1;

        public void Play() => isPlaying = true;
        public void Stop() { isPlaying = false; time = 0; }
        public void SetDirectAudioVolume(ushort trackIndex, float volume) => this.volume = volume;
        public float GetDirectAudioVolume(ushort trackIndex) => volume;

        void OnEnable() => Play();
        void OnDisable() => Stop();

        internal override void Tick()
        {
            if (!isPlaying) return;
            time += Engine.Step;
            if (time < clip.length - 1e-6) return;
            Stop();
            loopPointReached?.Invoke(this);
        }

        internal override string State() => base.State()
            + $" clip={Host.Format(clip)} isPlaying={Host.Format(isPlaying)} time={Host.Format(time)} volume={Host.Format(volume)}";
    }
}

namespace UnityEngine.Playables
{
    /// <summary>
    /// Stand-in for a timeline cutscene: plays while its object is on and, after its duration,
    /// switches off the object that its activation track holds.
    /// </summary>
    public class PlayableDirector : Behaviour
    {
        public double duration;
        public double time;
        public GameObject activationTrack;
        public event Action<PlayableDirector> played;
        bool playing;

        public void Play()
        {
            time = 0;
            playing = true;
            played?.Invoke(this);
        }

        void OnEnable() => Play();
        void OnDisable() => playing = false;

        internal override void Tick()
        {
            if (!playing) return;
            time += Engine.Step;
            if (time < duration - 1e-6) return;
            playing = false;
            if (activationTrack) activationTrack.SetActive(false);
        }

        internal override string State() => base.State() + $" playing={Host.Format(playing)} time={Host.Format(time)}/{Host.Format(duration)}";
    }
}

namespace UnityEngine.InputSystem { }

namespace TMPro
{
    public class TMP_Text : UnityEngine.MonoBehaviour
    {
        public string text = "";
    }
}

namespace Cinemachine
{
    public class CinemachineVirtualCamera : UnityEngine.MonoBehaviour
    {
        public int Priority = 10;
    }
}
