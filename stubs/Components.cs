// Stand-in for the Unity engine's components and assets (namespace UnityEngine), not the engine itself:
// animation states, cameras, renderers, sound, text and plain physics, as shared/DESIGN.md sets out.
// Nothing is drawn or heard: each keeps its values and tells the log what a player would see or hear change.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class AnimationClip : Object
    {
        public float length;
    }

    public class AudioClip : Object { }
    public class Texture : Object { }

    public sealed class Shader : Object
    {
        /// <summary>
        /// Any name gives a new shader in this stub, unlike Unity, which gives null for a shader it
        /// cannot find.
        /// </summary>
        public static Shader Find(string name) => new Shader { name = name };
    }

    public sealed class Material : Object
    {
        public Color color = new Color(1, 1, 1);
        readonly Dictionary<string, Texture> textures = new Dictionary<string, Texture>();
        public Material(Shader shader) { }
        public void SetTexture(string propertyName, Texture texture) => textures[propertyName] = texture;
    }

    public sealed class AnimationState
    {
        readonly AnimationClip clip;
        public float time, speed = 1, weight;
        public bool enabled;
        public WrapMode wrapMode;
        internal float targetWeight, fadeSpeed;

        internal AnimationState(AnimationClip clip) { this.clip = clip; }

        public float length => clip.length;
        public float normalizedTime { get => time / length; set => time = value * length; }

        /// <summary>Fades the weight to the target over the given seconds; a state not playing starts from time 0.</summary>
        internal void FadeTo(float target, float seconds)
        {
            if (!enabled && target > 0) { enabled = true; time = 0; }
            targetWeight = target;
            fadeSpeed = seconds > 0 ? Math.Abs(target - weight) / seconds : float.PositiveInfinity;
        }
    }

    /// <summary>Clip states by name: the playing ones advance each frame and fade their weights.</summary>
    public sealed class Animation : Behaviour
    {
        readonly Dictionary<string, AnimationState> states = new Dictionary<string, AnimationState>();
        public string front;

        public AnimationState this[string name] => states.TryGetValue(name, out var s) ? s : null;

        public void AddClip(AnimationClip clip, string newName) => states[newName] = new AnimationState(clip);

        public void CrossFade(string animation) => CrossFade(animation, 0.3f, PlayMode.StopSameLayer);
        public void CrossFade(string animation, float fadeLength) => CrossFade(animation, fadeLength, PlayMode.StopSameLayer);

        public void CrossFade(string animation, float fadeLength, PlayMode mode)
        {
            var state = this[animation];
            if (state == null) return;
            // The mode is ignored and there are no layers here: every other playing state fades
            // out, where Unity's StopSameLayer fades only states in the same layer.
            foreach (var other in states.Values.Where(s => s.enabled && s != state)) other.FadeTo(0, fadeLength);
            state.FadeTo(1, fadeLength);
            front = animation;
            Engine.Print($"dancer {animation} (fade {fadeLength:0.##} s, speed {state.speed:0.##})");
        }

        public void Blend(string animation, float targetWeight, float fadeLength) => this[animation]?.FadeTo(targetWeight, fadeLength);

        internal void Step(float deltaTime)
        {
            foreach (var s in states.Values.Where(s => s.enabled))
            {
                s.time += deltaTime * s.speed;
                float step = s.fadeSpeed * deltaTime;
                s.weight = Math.Abs(s.targetWeight - s.weight) <= step ? s.targetWeight : s.weight + Math.Sign(s.targetWeight - s.weight) * step;
                if (s.weight <= 0 && s.targetWeight <= 0) s.enabled = false;
            }
        }
    }

    /// <summary>Screen, viewport and world points in the plain way: the camera looks along +z from its position.</summary>
    public sealed class Camera : Behaviour
    {
        public bool orthographic;
        public float orthographicSize = 5;
        public Color backgroundColor;

        public static Camera main =>
            Engine.objects.Where(o => o.tag == "MainCamera" && o.activeInHierarchy).Select(o => o.camera).FirstOrDefault(c => c != null && c.enabled);

        public Vector3 ScreenToViewportPoint(Vector3 position) => new Vector3(position.x / Screen.width, position.y / Screen.height, position.z);

        public Vector3 ViewportToWorldPoint(Vector3 position)
        {
            // The mapping here is always orthographic, ignoring the orthographic flag and the
            // camera's rotation, and z is added along world z. Unity uses the camera's own
            // projection and orientation and takes z as the distance from the camera.
            float halfHeight = orthographicSize, halfWidth = halfHeight * Screen.width / Screen.height;
            return transform.position + new Vector3((position.x - 0.5f) * 2 * halfWidth, (position.y - 0.5f) * 2 * halfHeight, position.z);
        }

        public Ray ScreenPointToRay(Vector3 position) =>
            new Ray(ViewportToWorldPoint(ScreenToViewportPoint(new Vector3(position.x, position.y, 0))), Vector3.forward);
    }

    public class Renderer : Component
    {
        bool drawn = true;
        public Material material;

        public bool enabled
        {
            get => drawn;
            set { Engine.Watch(this, () => drawn && gameObject.activeInHierarchy, gameObject.name); drawn = value; }
        }
    }

    public sealed class SkinnedMeshRenderer : Renderer { }

    public sealed class AudioSource : Behaviour
    {
        public float volume = 1, pitch = 1;
        public AudioClip clip;
        public bool isPlaying;

        string sound => clip != null ? clip.name : gameObject.name;

        public void Play()
        {
            // Only Stop clears this, so it stays true after the clip would end, unlike Unity,
            // where isPlaying turns false once playback finishes.
            isPlaying = true;
            Engine.Print("sound " + sound + " started");
        }

        public void Stop()
        {
            if (isPlaying) Engine.Print("sound " + sound + " stopped");
            isPlaying = false;
        }
    }

    public sealed class GUIText : Behaviour
    {
        string shown = "";

        public string text
        {
            get => shown;
            set { if (value != shown) Engine.Print("text " + gameObject.name + ": " + value); shown = value; }
        }
    }

    public sealed class Rigidbody : Component
    {
        public Vector3 velocity;
        int pushedFrame = -1;

        /// <summary>Adds the force over this frame to the velocity; a push that begins is told to the log.</summary>
        public void AddForce(Vector3 force)
        {
            if (pushedFrame < Time.frameCount - 1) Engine.Print("pushed " + gameObject.name);
            pushedFrame = Time.frameCount;
            // This stub ignores mass and the fixed step, and the velocity never moves the object,
            // unlike Unity.
            velocity = velocity + force * Time.deltaTime;
        }
    }

    /// <summary>A box the size of the object's scale around its position.</summary>
    public sealed class BoxCollider : Component
    {
        public bool isTrigger;
        internal Vector3 min => transform.position - transform.localScale * 0.5f;
        internal Vector3 max => transform.position + transform.localScale * 0.5f;
    }

    public static class Physics
    {
        internal static readonly HashSet<(BoxCollider, BoxCollider)> touching = new HashSet<(BoxCollider, BoxCollider)>();

        static List<BoxCollider> Colliders() =>
            Engine.objects.Where(o => o.activeInHierarchy).SelectMany(o => o.components.OfType<BoxCollider>()).ToList();

        /// <summary>The nearest box (not a trigger) that the ray enters within the distance.</summary>
        public static bool Raycast(Ray ray, out RaycastHit hitInfo, float distance)
        {
            hitInfo = new RaycastHit();
            float best = float.PositiveInfinity;
            foreach (var box in Colliders().Where(c => !c.isTrigger))
            {
                float near = 0, far = distance;
                if (Slab(ray.origin.x, ray.direction.x, box.min.x, box.max.x, ref near, ref far) &&
                    Slab(ray.origin.y, ray.direction.y, box.min.y, box.max.y, ref near, ref far) &&
                    Slab(ray.origin.z, ray.direction.z, box.min.z, box.max.z, ref near, ref far) && near < best)
                    best = near;
            }
            if (float.IsPositiveInfinity(best)) return false;
            hitInfo.point = ray.origin + ray.direction * best;
            return true;
        }

        static bool Slab(float origin, float direction, float min, float max, ref float near, ref float far)
        {
            if (direction == 0) return origin >= min && origin <= max;
            float a = (min - origin) / direction, b = (max - origin) / direction;
            near = Math.Max(near, Math.Min(a, b));
            far = Math.Min(far, Math.Max(a, b));
            return near <= far;
        }

        /// <summary>Sends OnTriggerEnter to both objects when a collider starts to touch a trigger.</summary>
        internal static void Triggers()
        {
            var boxes = Colliders();
            var now = new HashSet<(BoxCollider, BoxCollider)>();
            foreach (var a in boxes)
                foreach (var b in boxes.Where(b => b != a && b.isTrigger && b.gameObject != a.gameObject))
                    if (a.min.x <= b.max.x && b.min.x <= a.max.x && a.min.y <= b.max.y && b.min.y <= a.max.y && a.min.z <= b.max.z && b.min.z <= a.max.z)
                        now.Add((a, b));
            foreach (var pair in now.Where(p => !touching.Contains(p)))
            {
                // Sent with no argument and with no Rigidbody needed, unlike Unity, which passes
                // the other Collider and needs a Rigidbody on one side.
                pair.Item1.gameObject.SendMessage("OnTriggerEnter");
                pair.Item2.gameObject.SendMessage("OnTriggerEnter");
            }
            touching.Clear();
            touching.UnionWith(now);
        }
    }
}
