// Stand-in for the Unity engine, not Unity itself: values, input, time and the plain components
// that the game's scripts use. Only the members that src/ and play/ call.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace UnityEngine
{
    public struct Vector3
    {
        public float x, y, z;
        public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
        public static Vector3 up => new Vector3(0, 1, 0);
        public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
        public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
        public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);
        public static Vector3 operator *(float d, Vector3 a) => a * d;
        public override string ToString() => string.Format(CultureInfo.InvariantCulture, "({0:0.##}, {1:0.##}, {2:0.##})", x, y, z);
    }

    public struct Vector2
    {
        public float x, y;
        public Vector2(float x, float y) { this.x = x; this.y = y; }
        public override string ToString() => string.Format(CultureInfo.InvariantCulture, "({0:0.###}, {1:0.###})", x, y);
    }

    /// <summary>Stand-in: keeps Euler angles, not a real quaternion.</summary>
    public struct Quaternion
    {
        internal Vector3 euler;
        public static Quaternion identity => default;
        public static Quaternion Euler(float x, float y, float z) => new Quaternion { euler = new Vector3(x, y, z) };
    }

    public static class Time
    {
        public static float deltaTime => Engine.Step;
    }

    public enum KeyCode
    {
        None, Escape, Space, Return, LeftShift,
        Alpha0, Alpha1, Alpha2, Alpha3, Alpha4, Alpha5, Alpha6, Alpha7, Alpha8, Alpha9,
        Keypad0, Keypad1, Keypad2, Keypad3, Keypad4, Keypad5, Keypad6, Keypad7, Keypad8, Keypad9,
        A, B, C, D, E, F, G, H, I, J, K, L, M, N, O, P, Q, R, S, T, U, V, W, X, Y, Z
    }

    public static class Input
    {
        public static bool GetKeyDown(KeyCode key) => Engine.down.Contains(key);
        public static bool GetKey(KeyCode key) => Engine.held.Contains(key);
        public static bool GetKeyUp(KeyCode key) => Engine.up.Contains(key);

        public static float GetAxis(string axisName)
        {
            var (plus, minus) = axisName == "Horizontal" ? (KeyCode.D, KeyCode.A)
                : axisName == "Vertical" ? (KeyCode.W, KeyCode.S)
                : throw new ArgumentException($"Input Axis {axisName} is not setup.");
            // The result is exactly -1, 0 or 1 at once from WASD, whereas Unity smooths keyboard
            // axes over time and also maps the arrow keys.
            return (GetKey(plus) ? 1 : 0) - (GetKey(minus) ? 1 : 0);
        }
    }

    public static class Debug
    {
        public static void Log(object message) => Host.Out.WriteLine(message);
    }

    public static class Application
    {
        public static void Quit() => Engine.quit = true;
    }

    public static class LayerMask
    {
        /// <summary>
        /// Every name but UI gives -1 here, unlike Unity, which also returns its other built-in
        /// layers, such as 0 for Default.
        /// </summary>
        public static int NameToLayer(string layerName) => layerName == "UI" ? 5 : -1;
    }

    [AttributeUsage(AttributeTargets.Field)]
    public sealed class SerializeField : Attribute { }

    [AttributeUsage(AttributeTargets.Field)]
    public sealed class RangeAttribute : Attribute
    {
        public RangeAttribute(float min, float max) { }
    }

    public sealed class WaitForSeconds
    {
        internal readonly float seconds;
        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }

    public sealed class Coroutine { }

    public class Collider : Component
    {
        public bool enabled = true;
        internal override string State() => $" enabled={Host.Format(enabled)}";
    }

    public class BoxCollider : Collider { }

    public class CharacterController : Collider
    {
        public bool isGrounded;

        /// <summary>
        /// The full motion is applied with no collision checks, unlike Unity's CharacterController,
        /// which stops at colliders.
        /// </summary>
        public void Move(Vector3 motion)
        {
            if (enabled && gameObject.activeInHierarchy) transform.position += motion;
        }
    }

    public class Rigidbody : Component
    {
        public bool isKinematic;
        internal override string State() => $" isKinematic={Host.Format(isKinematic)}";
    }

    public class Collision
    {
        internal Collision(GameObject other) { gameObject = other; }
        public GameObject gameObject { get; }
        public Transform transform => gameObject.transform;
    }

    public class Animator : Behaviour
    {
        readonly Dictionary<string, bool> bools = new Dictionary<string, bool>();
        readonly HashSet<string> triggers = new HashSet<string>();
        public void SetBool(string name, bool value) => bools[name] = value;
        public bool GetBool(string name) => bools.TryGetValue(name, out var value) && value;
        public void SetTrigger(string name) => triggers.Add(name);
        internal override string State() => base.State()
            + string.Concat(bools.Select(b => $" {b.Key}={Host.Format(b.Value)}"))
            + string.Concat(triggers.Select(t => $" trigger:{t}"));
    }

    public class AudioClip : Object
    {
        public AudioClip(string name) { this.name = name; }
    }

    public class AudioSource : Behaviour
    {
        public AudioClip clip;
        public bool isPlaying { get; private set; }
        /// <summary>
        /// isPlaying stays true once set, whereas in Unity it turns false when the clip ends.
        /// </summary>
        public void Play() => isPlaying = true;
        internal override string State() => base.State() + $" clip={Host.Format(clip)} isPlaying={Host.Format(isPlaying)}";
    }

    public class MeshRenderer : Component
    {
        public bool enabled = true;
        internal override string State() => $" enabled={Host.Format(enabled)}";
    }

    public class RectTransform : Component
    {
        public Vector2 anchorMax;
        internal override string State() => $" anchorMax={anchorMax}";
    }

    public class Canvas : Behaviour { }

    public class Texture2D : Object { }
}
