// Stand-in for the Unity engine: audio, legacy animation, physics (colliders, rigidbody, raycasts against collider
// bounds), navigation (a NavMeshAgent walks straight toward its destination; the whole world is walkable) and
// particles. Nothing is heard or drawn; the components keep their state and advance it each frame.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    // ---------------- audio ----------------

    public enum AudioRolloffMode { Logarithmic = 0, Linear = 1, Custom = 2 }
    public enum AudioType { UNKNOWN = 0, ACC = 1, AIFF = 2, MOD = 12, MPEG = 13, OGGVORBIS = 14, WAV = 20 }

    /// <summary>A clip without samples; its length is the host's to set (a placeholder clip lasts 0 s).</summary>
    public sealed class AudioClip : Object
    {
        public float length;
        public int samples, channels = 1, frequency = 44100;
        public bool isReadyToPlay { get { return true; } }
        internal AudioClip() { }
        public static AudioClip Create(string name, int lengthSamples, int channels, int frequency, bool _3D, bool stream)
        {
            return new AudioClip { name = name, samples = lengthSamples, channels = channels, frequency = frequency, length = (float)lengthSamples / Math.Max(1, frequency) };
        }
        /// <summary>
        /// Always clears the buffer to zeros and returns true, since the stub clip holds no
        /// samples; Unity copies the clip's real sample data into the array.
        /// </summary>
        public bool GetData(float[] data, int offset) { Array.Clear(data, 0, data.Length); return true; }
        public bool SetData(float[] data, int offset) { return true; }
    }

    public sealed class AudioSource : Behaviour
    {
        public AudioClip clip;
        public float volume = 1f, pitch = 1f, panLevel = 1f, pan, spread, minDistance = 1f, maxDistance = 500f, dopplerLevel = 1f;
        public bool loop, mute, playOnAwake = true, bypassEffects, ignoreListenerVolume, ignoreListenerPause;
        public int priority = 128;
        public AudioRolloffMode rolloffMode;
        public float time;
        [NonSerialized] bool m_playing, m_paused, m_awoke;
        [NonSerialized] float m_delay;

        public bool isPlaying { get { return m_playing && !m_paused; } }
        public int timeSamples { get { return clip == null ? 0 : (int)(time * clip.frequency); } set { time = clip == null ? 0 : (float)value / clip.frequency; } }
        public void Play() { m_playing = true; m_paused = false; time = 0f; m_delay = 0f; }
        public void Play(ulong delay) { Play(); m_delay = delay / 44100f; }
        public void PlayDelayed(float delay) { Play(); m_delay = delay; }
        public void PlayScheduled(double t) { Play(); }
        /// <summary>
        /// Does nothing in this stub: no sound and no change to time or isPlaying. Unity plays the
        /// clip once on top of whatever the source is already playing.
        /// </summary>
        public void PlayOneShot(AudioClip c) { }
        public void PlayOneShot(AudioClip c, float volumeScale) { }
        public void Stop() { m_playing = false; m_paused = false; time = 0f; }
        public void Pause() { if (m_playing) m_paused = true; }
        public void UnPause() { m_paused = false; }
        /// <summary>
        /// Does nothing in this stub; Unity creates a temporary object with an AudioSource at the
        /// position, plays the clip and destroys the object when the clip ends.
        /// </summary>
        public static void PlayClipAtPoint(AudioClip clip, Vector3 position) { }
        public static void PlayClipAtPoint(AudioClip clip, Vector3 position, float volume) { }

        internal override void EngineUpdate()
        {
            if (!m_awoke) { m_awoke = true; if (playOnAwake && clip != null && enabled) Play(); }
            if (!m_playing || m_paused || !enabled || AudioListener.pause) return;
            if (m_delay > 0f) { m_delay -= Time.deltaTime; return; }
            time += Time.deltaTime * Math.Abs(pitch);
            float len = clip == null ? 0f : clip.length;
            if (time >= len) { if (loop && len > 0f) time %= len; else Stop(); }
        }
    }

    public sealed class AudioListener : Behaviour
    {
        public static float volume { get; set; } = 1f;
        public static bool pause { get; set; }
    }

    // ---------------- legacy animation ----------------

    public enum WrapMode { Once = 1, Loop = 2, PingPong = 4, Default = 0, ClampForever = 8, Clamp = 1 }
    public enum PlayMode { StopSameLayer = 0, StopAll = 4 }
    public enum QueueMode { CompleteOthers = 0, PlayNow = 2 }
    public enum AnimationBlendMode { Blend = 0, Additive = 1 }
    public enum AnimationCullingType { AlwaysAnimate = 0, BasedOnRenderers = 1, BasedOnClipBounds = 2, BasedOnUserBounds = 3 }

    public class TrackedReference
    {
        public static implicit operator bool(TrackedReference r) { return r != null; }
    }

    public sealed class AnimationEvent
    {
        public float time;
        public string functionName, stringParameter;
        public float floatParameter;
        public int intParameter;
        public Object objectReferenceParameter;
    }

    public sealed class AnimationClip : Object
    {
        public float length = 1f, frameRate = 30f;
        public WrapMode wrapMode;
        public Bounds localBounds;
        public bool legacy = true;
        internal List<AnimationEvent> m_events = new List<AnimationEvent>();
        public AnimationClip() { }
        public AnimationEvent[] events { get { return m_events.ToArray(); } set { m_events = new List<AnimationEvent>(value ?? new AnimationEvent[0]); } }
        public void AddEvent(AnimationEvent e) { m_events.Add(e); }
        /// <summary>
        /// Only stretches length to the time of the curve's last key and keeps no curve, so no
        /// property is ever animated; Unity stores the curve and animates the named property with
        /// it.
        /// </summary>
        public void SetCurve(string relativePath, Type type, string propertyName, AnimationCurve curve)
        {
            if (curve != null && curve.length > 0) length = Math.Max(length, curve[curve.length - 1].time);
        }
        public void ClearCurves() { }
        public void EnsureQuaternionContinuity() { }
        internal override void OnCloned() { m_events = new List<AnimationEvent>(m_events); }
    }

    public sealed class AnimationState : TrackedReference
    {
        internal Animation m_owner;
        public string name { get; set; }
        public AnimationClip clip { get; internal set; }
        public bool enabled { get; set; }
        public float weight { get; set; }
        public WrapMode wrapMode { get; set; }
        public float time { get; set; }
        public float speed { get; set; } = 1f;
        public int layer { get; set; }
        public AnimationBlendMode blendMode { get; set; }
        public float length { get { return clip != null ? clip.length : 0f; } }
        public float normalizedTime { get { return length > 0 ? time / length : 0f; } set { time = value * length; } }
        public float normalizedSpeed { get { return length > 0 ? speed / length : 0f; } set { speed = value * length; } }
        public void AddMixingTransform(Transform mix) { }
        public void AddMixingTransform(Transform mix, bool recursive) { }
        public void RemoveMixingTransform(Transform mix) { }
    }

    public sealed class Animation : Behaviour, IEnumerable
    {
        public AnimationClip clip;
        public bool playAutomatically = true, animatePhysics;
        public WrapMode wrapMode;
        public AnimationCullingType cullingType;
        public Bounds localBounds;
        [SerializeField] internal AnimationClip[] m_Animations = new AnimationClip[0];
        [NonSerialized] List<AnimationState> m_states;
        [NonSerialized] bool m_started;

        List<AnimationState> States
        {
            get
            {
                if (m_states != null) return m_states;
                m_states = new List<AnimationState>();
                foreach (var c in m_Animations) if (c != null) AddState(c, c.name);
                if (clip != null && this[clip.name] == null) AddState(clip, clip.name);
                return m_states;
            }
        }
        AnimationState AddState(AnimationClip c, string n)
        {
            var s = new AnimationState { m_owner = this, name = n, clip = c, wrapMode = c.wrapMode != WrapMode.Default ? c.wrapMode : wrapMode, weight = 0f };
            m_states.RemoveAll(x => x.name == n);
            m_states.Add(s);
            return s;
        }
        public AnimationState this[string name] { get { return States.Find(s => s.name == name); } }
        public IEnumerator GetEnumerator() { return States.ToArray().GetEnumerator(); }
        public bool isPlaying { get { return States.Exists(s => s.enabled); } }
        public bool IsPlaying(string name) { var s = this[name]; return s != null && s.enabled; }
        public int GetClipCount() { return States.Count; }
        public AnimationClip GetClip(string name) { var s = this[name]; return s == null ? null : s.clip; }
        public void AddClip(AnimationClip c, string newName) { if (c != null) { _ = States; AddState(c, newName); } }
        public void AddClip(AnimationClip c, string newName, int firstFrame, int lastFrame) { AddClip(c, newName); }
        public void AddClip(AnimationClip c, string newName, int firstFrame, int lastFrame, bool addLoopFrame) { AddClip(c, newName); }
        public void RemoveClip(AnimationClip c) { States.RemoveAll(s => s.clip == c); }
        public void RemoveClip(string name) { States.RemoveAll(s => s.name == name); }

        public bool Play() { return Play(PlayMode.StopSameLayer); }
        public bool Play(PlayMode mode) { return clip != null && Play(clip.name, mode); }
        public bool Play(string name) { return Play(name, PlayMode.StopSameLayer); }
        public bool Play(string name, PlayMode mode)
        {
            var s = this[name];
            if (s == null) return false;
            foreach (var o in States) if (o != s && (mode == PlayMode.StopAll || o.layer == s.layer)) { o.enabled = false; o.time = 0f; o.weight = 0f; }
            if (!s.enabled) s.time = 0f;
            s.enabled = true; s.weight = 1f;
            return true;
        }
        public void CrossFade(string name) { Play(name, PlayMode.StopSameLayer); }
        /// <summary>
        /// Switches at once, like Play, and ignores fadeLength; Unity fades the weights over
        /// fadeLength seconds.
        /// </summary>
        public void CrossFade(string name, float fadeLength) { Play(name, PlayMode.StopSameLayer); }
        public void CrossFade(string name, float fadeLength, PlayMode mode) { Play(name, mode); }
        public void Blend(string name) { Blend(name, 1f, 0.3f); }
        public void Blend(string name, float targetWeight) { Blend(name, targetWeight, 0.3f); }
        /// <summary>
        /// Sets the weight at once and ignores fadeLength; Unity fades the weight toward
        /// targetWeight over fadeLength.
        /// </summary>
        public void Blend(string name, float targetWeight, float fadeLength) { var s = this[name]; if (s != null) { s.enabled = true; s.weight = targetWeight; } }
        public AnimationState PlayQueued(string name) { return PlayQueued(name, QueueMode.CompleteOthers, PlayMode.StopSameLayer); }
        public AnimationState PlayQueued(string name, QueueMode q) { return PlayQueued(name, q, PlayMode.StopSameLayer); }
        public AnimationState PlayQueued(string name, QueueMode q, PlayMode mode)
        {
            var s = this[name];
            if (s == null) return null;
            if (q == QueueMode.PlayNow || !isPlaying) Play(name, mode); else m_queued.Add(s);
            return s;
        }
        public AnimationState CrossFadeQueued(string name) { return PlayQueued(name); }
        public AnimationState CrossFadeQueued(string name, float fade) { return PlayQueued(name); }
        public AnimationState CrossFadeQueued(string name, float fade, QueueMode q) { return PlayQueued(name, q); }
        public AnimationState CrossFadeQueued(string name, float fade, QueueMode q, PlayMode mode) { return PlayQueued(name, q, mode); }
        readonly List<AnimationState> m_queued = new List<AnimationState>();
        public void Stop() { foreach (var s in States) { s.enabled = false; s.time = 0f; s.weight = 0f; } m_queued.Clear(); }
        public void Stop(string name) { var s = this[name]; if (s != null) { s.enabled = false; s.time = 0f; } }
        public void Rewind() { foreach (var s in States) s.time = 0f; }
        public void Rewind(string name) { var s = this[name]; if (s != null) s.time = 0f; }
        /// <summary>
        /// Does nothing in this stub; Unity samples the enabled states into the transforms right
        /// away.
        /// </summary>
        public void Sample() { }
        public void SyncLayer(int layer) { }

        internal override void EngineUpdate()
        {
            if (!m_started) { m_started = true; if (playAutomatically && clip != null && !isPlaying) Play(); }
            if (!enabled) return;
            float dt = Time.deltaTime;
            foreach (var s in States.ToArray())
            {
                if (!s.enabled) continue;
                float before = s.time;
                s.time += dt * s.speed;
                FireEvents(s, before, s.time);
                float len = s.length;
                if (len <= 0f) { if (s.wrapMode != WrapMode.Loop && s.wrapMode != WrapMode.ClampForever) { s.enabled = false; s.time = 0f; } continue; }
                if (s.time < len && s.time >= 0f) continue;
                switch (s.wrapMode)
                {
                    case WrapMode.Loop: s.time = Mathf.Repeat(s.time, len); break;
                    case WrapMode.PingPong: s.time = Mathf.Repeat(s.time, len * 2f); if (s.time > len) { s.time = len * 2f - s.time; s.speed = -s.speed; } break;
                    case WrapMode.ClampForever: s.time = Mathf.Clamp(s.time, 0f, len); break;
                    default: s.enabled = false; s.time = 0f; s.weight = 0f; break;
                }
            }
            if (m_queued.Count > 0 && !isPlaying) { var n = m_queued[0]; m_queued.RemoveAt(0); Play(n.name); }
        }

        void FireEvents(AnimationState s, float from, float to)
        {
            if (s.clip == null) return;
            foreach (var e in s.clip.m_events)
                if (e.time >= from && e.time < to && !string.IsNullOrEmpty(e.functionName))
                    gameObject.SendMessage(e.functionName, e.stringParameter ?? (object)e, SendMessageOptions.DontRequireReceiver);
        }
    }

    // ---------------- physics ----------------

    public enum ForceMode { Force = 0, Acceleration = 5, Impulse = 1, VelocityChange = 2 }
    public enum RigidbodyConstraints { None = 0, FreezePositionX = 2, FreezePositionY = 4, FreezePositionZ = 8, FreezeRotationX = 16, FreezeRotationY = 32, FreezeRotationZ = 64, FreezePosition = 14, FreezeRotation = 112, FreezeAll = 126 }
    public enum RigidbodyInterpolation { None, Interpolate, Extrapolate }
    public enum CollisionDetectionMode { Discrete, Continuous, ContinuousDynamic }
    [Flags] public enum CollisionFlags { None = 0, Sides = 1, Above = 2, Below = 4 }

    public sealed class PhysicMaterial : Object { public float dynamicFriction = 0.6f, staticFriction = 0.6f, bounciness; }

    public struct RaycastHit
    {
        public Vector3 point { get; set; }
        public Vector3 normal { get; set; }
        public float distance { get; set; }
        public Collider collider { get; internal set; }
        public Transform transform { get { return collider != null ? collider.transform : null; } }
        public Rigidbody rigidbody { get { return collider != null ? collider.attachedRigidbody : null; } }
        public Vector3 barycentricCoordinate { get; set; }
        public int triangleIndex { get; set; }
        public Vector2 textureCoord { get { return Vector2.zero; } }
        public Vector2 textureCoord2 { get { return Vector2.zero; } }
        public Vector2 lightmapCoord { get { return Vector2.zero; } }
    }

    public class Collider : Component
    {
        [SerializeField] internal bool m_Enabled = true;
        public bool isTrigger;
        public PhysicMaterial material, sharedMaterial;
        public bool enabled { get { return m_Enabled; } set { m_Enabled = value; } }
        public Rigidbody attachedRigidbody { get { for (var t = transform; t != null; t = t.parent) { var r = t.GetComponent<Rigidbody>(); if (r != null) return r; } return null; } }
        /// <summary>World-space box around the collider.</summary>
        public virtual Bounds bounds { get { var t = transform; return new Bounds(t.position, t.lossyScale); } }
        public Vector3 ClosestPointOnBounds(Vector3 p) { return bounds.ClosestPoint(p); }
        /// <summary>
        /// Tests the axis-aligned world bounds, not the collider's real shape, so a rotated box or
        /// a mesh can report hits in its empty corners; Unity tests the exact shape.
        /// </summary>
        public virtual bool Raycast(Ray ray, out RaycastHit hit, float distance)
        {
            hit = new RaycastHit();
            float d;
            var b = bounds;
            if (!b.IntersectRay(ray, out d) || d > distance) return false;
            var p = ray.GetPoint(d);
            hit = new RaycastHit { point = p, distance = d, collider = this, normal = BoxNormal(b, p) };
            return true;
        }
        static Vector3 BoxNormal(Bounds b, Vector3 p)
        {
            var l = p - b.center; var e = b.extents; Vector3 n = Vector3.zero; float best = float.MaxValue;
            for (int i = 0; i < 3; i++)
            {
                float dist = Math.Abs(e[i] - Math.Abs(l[i]));
                if (dist < best) { best = dist; n = Vector3.zero; n[i] = Math.Sign(l[i]) == 0 ? 1 : Math.Sign(l[i]); }
            }
            return n;
        }
        internal static Bounds BoxBounds(Transform t, Vector3 center, Vector3 size)
        {
            var e = size * 0.5f;
            var b = new Bounds(t.TransformPoint(center), Vector3.zero);
            for (int i = 0; i < 8; i++)
                b.Encapsulate(t.TransformPoint(center + new Vector3((i & 1) == 0 ? -e.x : e.x, (i & 2) == 0 ? -e.y : e.y, (i & 4) == 0 ? -e.z : e.z)));
            return b;
        }
    }

    public class BoxCollider : Collider
    {
        [SerializeField] Vector3 m_Center, m_Size = Vector3.one;
        public Vector3 center { get { return m_Center; } set { m_Center = value; } }
        public Vector3 size { get { return m_Size; } set { m_Size = value; } }
        public override Bounds bounds { get { return BoxBounds(transform, m_Center, m_Size); } }
    }

    public class SphereCollider : Collider
    {
        [SerializeField] Vector3 m_Center; [SerializeField] float m_Radius = 0.5f;
        public Vector3 center { get { return m_Center; } set { m_Center = value; } }
        public float radius { get { return m_Radius; } set { m_Radius = value; } }
        float WorldRadius { get { var s = transform.lossyScale; return m_Radius * Math.Max(Math.Abs(s.x), Math.Max(Math.Abs(s.y), Math.Abs(s.z))); } }
        public override Bounds bounds { get { float r = WorldRadius; return new Bounds(transform.TransformPoint(m_Center), new Vector3(r, r, r) * 2f); } }
        public override bool Raycast(Ray ray, out RaycastHit hit, float distance)
        {
            hit = new RaycastHit();
            Vector3 c = transform.TransformPoint(m_Center), oc = ray.origin - c;
            float r = WorldRadius, b = Vector3.Dot(oc, ray.direction), q = oc.sqrMagnitude - r * r, disc = b * b - q;
            if (disc < 0f) return false;
            float s = (float)Math.Sqrt(disc), d = -b - s;
            if (d < 0f) d = q <= 0f ? 0f : -b + s;
            if (d < 0f || d > distance) return false;
            var p = ray.GetPoint(d);
            hit = new RaycastHit { point = p, distance = d, collider = this, normal = (p - c).normalized };
            return true;
        }
    }

    public class CapsuleCollider : Collider
    {
        public Vector3 center;
        public float radius = 0.5f, height = 2f;
        public int direction = 1;
        public override Bounds bounds
        {
            get { var size = new Vector3(radius * 2, radius * 2, radius * 2); size[direction] = Math.Max(height, radius * 2); return BoxBounds(transform, center, size); }
        }
    }

    public class MeshCollider : Collider
    {
        public Mesh sharedMesh;
        public bool convex, smoothSphereCollisions;
        public override Bounds bounds { get { return sharedMesh == null ? base.bounds : BoxBounds(transform, sharedMesh.bounds.center, sharedMesh.bounds.size); } }
    }

    public class CharacterController : Collider
    {
        public float radius = 0.5f, height = 2f, slopeLimit = 45f, stepOffset = 0.3f;
        public Vector3 center;
        public bool detectCollisions = true;
        public Vector3 velocity { get; private set; }
        public bool isGrounded { get; private set; } = true;
        public CollisionFlags collisionFlags { get; private set; }
        public CollisionFlags Move(Vector3 motion)
        {
            transform.position += motion;
            velocity = Time.deltaTime > 0 ? motion / Time.deltaTime : Vector3.zero;
            return collisionFlags = CollisionFlags.None;
        }
        /// <summary>
        /// Drops the vertical part of speed and adds no gravity; Unity's SimpleMove ignores y but
        /// applies gravity itself. Like Move here, it never meets other colliders.
        /// </summary>
        public bool SimpleMove(Vector3 speed) { Move(new Vector3(speed.x, 0, speed.z) * Time.deltaTime); return isGrounded; }
        public override Bounds bounds { get { return BoxBounds(transform, center, new Vector3(radius * 2, Math.Max(height, radius * 2), radius * 2)); } }
    }

    public sealed class Rigidbody : Component
    {
        public Vector3 velocity, angularVelocity, centerOfMass, inertiaTensor;
        public float mass = 1f, drag, angularDrag = 0.05f, maxAngularVelocity = 7f, sleepVelocity = 0.14f;
        public bool useGravity = true, isKinematic, freezeRotation, detectCollisions = true, useConeFriction;
        public RigidbodyConstraints constraints;
        public RigidbodyInterpolation interpolation;
        public CollisionDetectionMode collisionDetectionMode;
        [NonSerialized] bool m_sleeping;
        public Vector3 position { get { return transform.position; } set { transform.position = value; } }
        public Quaternion rotation { get { return transform.rotation; } set { transform.rotation = value; } }
        public void MovePosition(Vector3 p) { transform.position = p; }
        public void MoveRotation(Quaternion r) { transform.rotation = r; }
        public void AddForce(Vector3 f) { AddForce(f, ForceMode.Force); }
        public void AddForce(Vector3 f, ForceMode mode)
        {
            if (isKinematic) return;
            switch (mode)
            {
                case ForceMode.Force: velocity += f / mass * Time.fixedDeltaTime; break;
                case ForceMode.Acceleration: velocity += f * Time.fixedDeltaTime; break;
                case ForceMode.Impulse: velocity += f / mass; break;
                default: velocity += f; break;
            }
        }
        public void AddForce(float x, float y, float z) { AddForce(new Vector3(x, y, z)); }
        public void AddRelativeForce(Vector3 f) { AddForce(transform.TransformDirection(f)); }
        /// <summary>
        /// Torque and explosion forces are ignored in this stub, and angularVelocity never changes;
        /// in Unity they change the body's angular and linear velocity.
        /// </summary>
        public void AddTorque(Vector3 t) { }
        public void AddRelativeTorque(Vector3 t) { }
        public void AddExplosionForce(float force, Vector3 pos, float radius) { }
        public void Sleep() { m_sleeping = true; }
        public void WakeUp() { m_sleeping = false; }
        public bool IsSleeping() { return m_sleeping; }
        public Vector3 GetPointVelocity(Vector3 p) { return velocity; }
        /// <summary>
        /// Integrates once per rendered frame with Time.deltaTime, even though AddForce scales by
        /// fixedDeltaTime, and no collisions are resolved, so bodies fall through colliders; Unity
        /// steps rigidbodies in the fixed physics step and resolves contacts.
        /// </summary>
        internal override void EngineUpdate()
        {
            if (isKinematic || m_sleeping) return;
            if (useGravity) velocity += Physics.gravity * Time.deltaTime;
            velocity *= Math.Max(0f, 1f - drag * Time.deltaTime);
            if ((constraints & RigidbodyConstraints.FreezePositionX) != 0) velocity = new Vector3(0, velocity.y, velocity.z);
            if ((constraints & RigidbodyConstraints.FreezePositionY) != 0) velocity = new Vector3(velocity.x, 0, velocity.z);
            if ((constraints & RigidbodyConstraints.FreezePositionZ) != 0) velocity = new Vector3(velocity.x, velocity.y, 0);
            transform.position += velocity * Time.deltaTime;
        }
    }

    public sealed class ConstantForce : Behaviour { public Vector3 force, relativeForce, torque, relativeTorque; }

    /// <summary>Raycasts test the bounds of the enabled colliders of active objects (spheres exactly).</summary>
    public static class Physics
    {
        public const int IgnoreRaycastLayer = 4, DefaultRaycastLayers = -5, AllLayers = -1;
        public const int kIgnoreRaycastLayer = 4, kDefaultRaycastLayers = -5, kAllLayers = -1;
        public static Vector3 gravity { get; set; } = new Vector3(0, -9.81f, 0);
        public static float minPenetrationForPenalty { get; set; } = 0.01f;
        public static float bounceThreshold { get; set; } = 2f;
        public static float sleepVelocity { get; set; } = 0.15f;
        public static int solverIterationCount { get; set; } = 6;
        static readonly HashSet<long> s_ignoredLayers = new HashSet<long>();

        public static RaycastHit[] RaycastAll(Ray ray, float distance = float.PositiveInfinity, int layerMask = DefaultRaycastLayers)
        {
            var l = new List<RaycastHit>();
            foreach (var o in Player.FindAll(typeof(Collider), false))
            {
                var c = (Collider)o;
                if (!c.enabled || (layerMask & (1 << c.gameObject.layer)) == 0) continue;
                RaycastHit h;
                if (c.Raycast(ray, out h, distance)) l.Add(h);
            }
            l.Sort((a, b) => a.distance.CompareTo(b.distance));
            return l.ToArray();
        }
        public static RaycastHit[] RaycastAll(Vector3 origin, Vector3 direction, float distance = float.PositiveInfinity, int layerMask = DefaultRaycastLayers) { return RaycastAll(new Ray(origin, direction), distance, layerMask); }
        public static bool Raycast(Ray ray, out RaycastHit hitInfo, float distance = float.PositiveInfinity, int layerMask = DefaultRaycastLayers)
        {
            var a = RaycastAll(ray, distance, layerMask);
            hitInfo = a.Length > 0 ? a[0] : new RaycastHit();
            return a.Length > 0;
        }
        public static bool Raycast(Ray ray, float distance = float.PositiveInfinity, int layerMask = DefaultRaycastLayers) { RaycastHit h; return Raycast(ray, out h, distance, layerMask); }
        public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float distance = float.PositiveInfinity, int layerMask = DefaultRaycastLayers) { return Raycast(new Ray(origin, direction), out hitInfo, distance, layerMask); }
        public static bool Raycast(Vector3 origin, Vector3 direction, float distance = float.PositiveInfinity, int layerMask = DefaultRaycastLayers) { RaycastHit h; return Raycast(new Ray(origin, direction), out h, distance, layerMask); }
        public static bool Linecast(Vector3 start, Vector3 end, int layerMask = DefaultRaycastLayers) { RaycastHit h; return Linecast(start, end, out h, layerMask); }
        public static bool Linecast(Vector3 start, Vector3 end, out RaycastHit hitInfo, int layerMask = DefaultRaycastLayers) { return Raycast(start, end - start, out hitInfo, (end - start).magnitude, layerMask); }
        /// <summary>
        /// The radius is ignored, so this is a thin ray; Unity sweeps a sphere of that radius and
        /// can hit colliders the thin ray misses.
        /// </summary>
        public static bool SphereCast(Ray ray, float radius, out RaycastHit hitInfo, float distance = float.PositiveInfinity, int layerMask = DefaultRaycastLayers) { return Raycast(ray, out hitInfo, distance, layerMask); }
        public static Collider[] OverlapSphere(Vector3 position, float radius, int layerMask = AllLayers)
        {
            var l = new List<Collider>();
            foreach (var o in Player.FindAll(typeof(Collider), false))
            {
                var c = (Collider)o;
                if (c.enabled && (layerMask & (1 << c.gameObject.layer)) != 0 && c.bounds.SqrDistance(position) <= radius * radius) l.Add(c);
            }
            return l.ToArray();
        }
        public static bool CheckSphere(Vector3 position, float radius, int layerMask = DefaultRaycastLayers) { return OverlapSphere(position, radius, layerMask).Length > 0; }
        public static void IgnoreCollision(Collider a, Collider b, bool ignore = true) { }
        public static void IgnoreLayerCollision(int a, int b, bool ignore = true) { long k = ((long)Math.Min(a, b) << 32) | (uint)Math.Max(a, b); if (ignore) s_ignoredLayers.Add(k); else s_ignoredLayers.Remove(k); }
        public static bool GetIgnoreLayerCollision(int a, int b) { return s_ignoredLayers.Contains(((long)Math.Min(a, b) << 32) | (uint)Math.Max(a, b)); }
    }

    // ---------------- navigation ----------------

    public enum ObstacleAvoidanceType { NoObstacleAvoidance = 0, LowQualityObstacleAvoidance = 1, MedQualityObstacleAvoidance = 2, GoodQualityObstacleAvoidance = 3, HighQualityObstacleAvoidance = 4 }
    public enum NavMeshPathStatus { PathComplete = 0, PathPartial = 1, PathInvalid = 2 }

    public struct NavMeshHit
    {
        public Vector3 position { get; set; }
        public Vector3 normal { get; set; }
        public float distance { get; set; }
        public int mask { get; set; }
        public bool hit { get; set; }
    }

    public sealed class NavMeshPath
    {
        internal Vector3[] m_corners = new Vector3[0];
        public Vector3[] corners { get { return (Vector3[])m_corners.Clone(); } }
        public NavMeshPathStatus status { get; internal set; } = NavMeshPathStatus.PathInvalid;
        public void ClearCorners() { m_corners = new Vector3[0]; status = NavMeshPathStatus.PathInvalid; }
    }

    /// <summary>No nav mesh data exists: every point is on the mesh and every straight line is open.</summary>
    public static class NavMesh
    {
        public const int AllAreas = -1;
        /// <summary>
        /// Always succeeds at sourcePosition itself; Unity looks for the nearest nav mesh point
        /// within maxDistance and returns false when there is none.
        /// </summary>
        public static bool SamplePosition(Vector3 sourcePosition, out NavMeshHit hit, float maxDistance, int areaMask)
        {
            hit = new NavMeshHit { position = sourcePosition, normal = Vector3.up, distance = 0f, mask = 1, hit = true };
            return true;
        }
        /// <summary>
        /// Never reports a blocked line; Unity returns true and fills hit with the first edge it
        /// meets when the straight line leaves the nav mesh.
        /// </summary>
        public static bool Raycast(Vector3 source, Vector3 target, out NavMeshHit hit, int areaMask)
        {
            hit = new NavMeshHit { position = target, normal = Vector3.up, distance = Vector3.Distance(source, target), mask = 1, hit = false };
            return false;
        }
        public static bool CalculatePath(Vector3 source, Vector3 target, int areaMask, NavMeshPath path)
        {
            path.m_corners = new[] { source, target }; path.status = NavMeshPathStatus.PathComplete; return true;
        }
        public static bool FindClosestEdge(Vector3 source, out NavMeshHit hit, int areaMask) { hit = new NavMeshHit { position = source, normal = Vector3.up }; return false; }
        public static int GetNavMeshLayerFromName(string name) { return 0; }
        public static int GetAreaFromName(string name) { return 0; }
        public static float avoidancePredictionTime { get; set; } = 2f;
        public static int pathfindingIterationsPerFrame { get; set; } = 100;
    }

    /// <summary>Walks straight toward its destination at speed each frame, turning toward its way (angularSpeed).</summary>
    public sealed class NavMeshAgent : Behaviour
    {
        public float speed = 3.5f, acceleration = 8f, angularSpeed = 120f, stoppingDistance, radius = 0.5f, height = 2f, baseOffset;
        public bool autoBraking = true, autoRepath = true, autoTraverseOffMeshLink = true, updatePosition = true, updateRotation = true;
        public ObstacleAvoidanceType obstacleAvoidanceType = ObstacleAvoidanceType.HighQualityObstacleAvoidance;
        public int avoidancePriority = 50, walkableMask = -1;
        [NonSerialized] Vector3 m_destination;
        [NonSerialized] bool m_hasPath, m_stopped;
        [NonSerialized] Vector3 m_velocity;

        public Vector3 destination { get { return m_hasPath ? m_destination : transform.position; } set { SetDestination(value); } }
        public bool SetDestination(Vector3 target) { m_destination = target; m_hasPath = true; m_stopped = false; return true; }
        public bool hasPath { get { return m_hasPath; } }
        public bool pathPending { get { return false; } }
        public bool isPathStale { get { return false; } }
        public bool isOnNavMesh { get { return true; } }
        public bool isOnOffMeshLink { get { return false; } }
        public NavMeshPathStatus pathStatus { get { return m_hasPath ? NavMeshPathStatus.PathComplete : NavMeshPathStatus.PathInvalid; } }
        public NavMeshPath path
        {
            get { var p = new NavMeshPath(); if (m_hasPath) NavMesh.CalculatePath(transform.position, m_destination, -1, p); return p; }
            set { SetPath(value); }
        }
        public bool SetPath(NavMeshPath p) { var c = p.m_corners; if (c.Length == 0) { ResetPath(); return false; } return SetDestination(c[c.Length - 1]); }
        public bool CalculatePath(Vector3 target, NavMeshPath p) { return NavMesh.CalculatePath(transform.position, target, -1, p); }
        public float remainingDistance { get { return m_hasPath ? Vector3.Distance(Flat(transform.position), Flat(m_destination)) : 0f; } }
        public Vector3 steeringTarget { get { return m_hasPath ? m_destination : transform.position; } }
        public Vector3 nextPosition { get { return transform.position; } set { transform.position = value; } }
        public Vector3 velocity { get { return m_velocity; } set { m_velocity = value; } }
        public Vector3 desiredVelocity { get { return m_hasPath && !m_stopped ? (m_destination - transform.position).normalized * speed : Vector3.zero; } }
        public void Stop() { m_stopped = true; m_velocity = Vector3.zero; }
        public void Stop(bool stopUpdates) { Stop(); }
        public void Resume() { m_stopped = false; }
        public void ResetPath() { m_hasPath = false; m_velocity = Vector3.zero; }
        public bool Warp(Vector3 position) { transform.position = position; ResetPath(); return true; }
        public void Move(Vector3 offset) { transform.position += offset; }
        public bool Raycast(Vector3 target, out NavMeshHit hit) { return NavMesh.Raycast(transform.position, target, out hit, walkableMask); }
        public bool SamplePathPosition(int mask, float maxDistance, out NavMeshHit hit) { return NavMesh.SamplePosition(transform.position, out hit, maxDistance, mask); }
        public bool FindClosestEdge(out NavMeshHit hit) { return NavMesh.FindClosestEdge(transform.position, out hit, walkableMask); }
        public void CompleteOffMeshLink() { }
        static Vector3 Flat(Vector3 v) { return new Vector3(v.x, 0, v.z); }

        /// <summary>
        /// The agent moves at full speed from the first frame and stops dead at the stopping
        /// distance, so acceleration, autoBraking and obstacle avoidance have no effect; Unity
        /// speeds up, brakes and steers around obstacles.
        /// </summary>
        internal override void EngineUpdate()
        {
            if (!enabled || !m_hasPath || m_stopped) { m_velocity = Vector3.zero; return; }
            Vector3 pos = transform.position, to = m_destination - pos;
            float dist = to.magnitude;
            if (dist <= Math.Max(stoppingDistance, 1e-4f)) { m_velocity = Vector3.zero; return; }
            float step = Math.Min(speed * Time.deltaTime, dist - stoppingDistance);
            Vector3 dir = to / dist;
            m_velocity = dir * speed;
            if (updatePosition) transform.position = pos + dir * step;
            var flat = new Vector3(dir.x, 0, dir.z);
            if (updateRotation && flat.sqrMagnitude > 1e-8f)
                transform.rotation = Quaternion.RotateTowards(transform.rotation, Quaternion.LookRotation(flat), angularSpeed * Time.deltaTime);
        }
    }

    public sealed class NavMeshObstacle : Behaviour { public float radius = 0.5f, height = 2f; public Vector3 velocity; public bool carving; }

    // ---------------- particles ----------------

    public sealed class ParticleSystem : Component
    {
        public float duration = 5f, startDelay, startLifetime = 5f, startSpeed = 5f, startSize = 1f, startRotation, gravityModifier, playbackSpeed = 1f, emissionRate = 10f;
        public Color startColor = Color.white;
        public bool loop = true, playOnAwake = true, enableEmission = true;
        public int maxParticles = 1000, randomSeed;
        public float time;
        [NonSerialized] bool m_playing, m_paused, m_awoke;
        public bool isPlaying { get { return m_playing && !m_paused; } }
        public bool isPaused { get { return m_paused; } }
        public bool isStopped { get { return !m_playing; } }
        public bool isAlive { get { return m_playing; } }
        public int particleCount { get { return 0; } }
        public void Play() { Play(true); }
        public void Play(bool withChildren) { ForTree(withChildren, p => { p.m_playing = true; p.m_paused = false; }); }
        public void Stop() { Stop(true); }
        /// <summary>
        /// Also rewinds time, and isAlive turns false at once; in Unity Stop ends emission, but
        /// particles already emitted live on, and the system stays alive until they die.
        /// </summary>
        public void Stop(bool withChildren) { ForTree(withChildren, p => { p.m_playing = false; p.time = 0f; }); }
        public void Pause() { Pause(true); }
        public void Pause(bool withChildren) { ForTree(withChildren, p => p.m_paused = true); }
        public void Clear() { }
        public void Clear(bool withChildren) { }
        /// <summary>
        /// Only advances time; no particles exist in this stub, so particleCount stays 0 and Emit
        /// does nothing.
        /// </summary>
        public void Simulate(float t) { time += t; }
        public void Emit(int count) { }
        public bool IsAlive() { return m_playing; }
        public bool IsAlive(bool withChildren) { return m_playing; }
        void ForTree(bool children, Action<ParticleSystem> a)
        {
            if (!children) { a(this); return; }
            foreach (var p in GetComponentsInChildren<ParticleSystem>(true)) a(p);
        }
        internal override void EngineUpdate()
        {
            if (!m_awoke) { m_awoke = true; if (playOnAwake) m_playing = true; }
            if (!m_playing || m_paused) return;
            time += Time.deltaTime * playbackSpeed;
            if (time >= duration + startDelay + startLifetime) { if (loop) time = 0f; else { m_playing = false; time = 0f; } }
        }
    }

    public sealed class ParticleEmitter : Component
    {
        public bool emit = true;
        public float minSize = 0.1f, maxSize = 0.1f, minEnergy = 3f, maxEnergy = 3f, minEmission = 50f, maxEmission = 50f;
        public int particleCount { get { return 0; } }
        public void Emit() { }
        public void Emit(int count) { }
        public void ClearParticles() { }
    }
    public sealed class ParticleAnimator : Component { public bool autodestruct; }
}
