// Plain stand-in for the game engine, written for this project (draws nothing): renderers, particle
// systems (they play for their duration and stop; no particle is made), colliders (a ray hits
// nothing; Plane is real math), blank audio clips, and the small helpers the game calls (Graphics,
// Gizmos, SortingLayer, LayerMask, ColorUtility, JsonUtility, PlayerPrefs kept in a file).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;

namespace UnityEngine.Rendering
{
    // The game's files name this namespace in a using directive.
    public enum ShadowCastingMode { Off, On, TwoSided, ShadowsOnly }
}

namespace UnityEngine
{
    using UnityEngine.Rendering;
    public enum ForceMode { Force = 0, Acceleration = 5, Impulse = 1, VelocityChange = 2 }
    public enum AudioClipLoadType { DecompressOnLoad, CompressedInMemory, Streaming }

    public class Renderer : Component
    {
        internal bool m_enabled = true;
        Material[] m_sharedMaterials = new Material[0];
        bool m_instanced;

        public bool enabled { get { return m_enabled; } set { m_enabled = value; } }
        /// <summary>
        /// Unlike Unity, where isVisible means some camera renders the object, this stub only
        /// checks that the renderer is enabled and its object is active in the hierarchy.
        /// </summary>
        public bool isVisible { get { return m_enabled && gameObject != null && gameObject.activeInHierarchy; } }
        public int sortingOrder { get; set; }
        public int sortingLayerID { get; set; }
        public string sortingLayerName { get { return SortingLayer.IDToName(sortingLayerID); } set { sortingLayerID = SortingLayer.NameToID(value); } }
        /// <summary>
        /// This stub gives a zero-size box at the transform's position, unlike Unity, where bounds
        /// is the world-space box around the rendered mesh or sprite.
        /// </summary>
        public Bounds bounds { get { return new Bounds(transform != null ? transform.position : Vector3.zero, Vector3.zero); } }
        public Matrix4x4 localToWorldMatrix { get { return transform.localToWorldMatrix; } }
        public Matrix4x4 worldToLocalMatrix { get { return transform.worldToLocalMatrix; } }

        public Material sharedMaterial
        {
            get { return m_sharedMaterials.Length > 0 ? m_sharedMaterials[0] : null; }
            set { if (m_sharedMaterials.Length == 0) m_sharedMaterials = new Material[1]; m_sharedMaterials[0] = value; m_instanced = false; }
        }

        public Material[] sharedMaterials { get { return (Material[])m_sharedMaterials.Clone(); } set { m_sharedMaterials = (Material[])(value ?? new Material[0]).Clone(); m_instanced = false; } }

        // As in the engine: reading material/materials makes this renderer's own copies once.
        public Material material
        {
            get { Instance(); return sharedMaterial; }
            set { sharedMaterial = value; m_instanced = true; }
        }

        public Material[] materials
        {
            get { Instance(); return (Material[])m_sharedMaterials.Clone(); }
            set { sharedMaterials = value; m_instanced = true; }
        }

        void Instance()
        {
            if (m_instanced) return;
            if (m_sharedMaterials.Length == 0) m_sharedMaterials = new[] { new Material(Shader.Find("Standard")) { name = "Default-Material" } };
            for (int i = 0; i < m_sharedMaterials.Length; i++)
                if (m_sharedMaterials[i] != null)
                    m_sharedMaterials[i] = new Material(m_sharedMaterials[i]) { name = m_sharedMaterials[i].name + " (Instance)" };
            m_instanced = true;
        }

        MaterialPropertyBlock m_block;
        public void SetPropertyBlock(MaterialPropertyBlock properties) { m_block = properties; }
        /// <summary>
        /// The material index is ignored in this stub, so one stored block stands for all
        /// materials, unlike Unity, which keeps a block per material slot.
        /// </summary>
        public void SetPropertyBlock(MaterialPropertyBlock properties, int materialIndex) { m_block = properties; }
        /// <summary>
        /// In this stub dest is left untouched, unlike Unity, which copies the renderer's stored
        /// property block into it.
        /// </summary>
        public void GetPropertyBlock(MaterialPropertyBlock dest) { }
    }

    public class MeshRenderer : Renderer
    {
    }

    public sealed class SpriteRenderer : Renderer
    {
        public Sprite sprite { get; set; }
        public Color color { get; set; } = Color.white;
        public Vector2 size { get; set; } = Vector2.one;
    }

    public sealed class MeshFilter : Component
    {
        Mesh m_mesh;
        public Mesh sharedMesh { get { return m_mesh; } set { m_mesh = value; } }
        /// <summary>
        /// In this stub, mesh gives the same object as sharedMesh, or a new empty Mesh if none is
        /// set. Unity instead makes this filter its own copy of the shared mesh on first access.
        /// </summary>
        public Mesh mesh { get { return m_mesh ?? (m_mesh = new Mesh()); } set { m_mesh = value; } }
    }
    public enum ParticleSystemSimulationSpace { Local, World, Custom }
    public enum ParticleSystemScalingMode { Hierarchy, Local, Shape }
    public enum ParticleSystemStopBehavior { StopEmittingAndClear, StopEmitting }
    public enum ParticleSystemCurveMode { Constant, Curve, TwoCurves, TwoConstants }
    public enum ParticleSystemGradientMode { Color, Gradient, TwoColors, TwoGradients, RandomColor }
    public enum ParticleSystemStopAction { None, Disable, Destroy, Callback }
    public enum ParticleSystemShapeType { Sphere, Hemisphere = 2, Cone = 4, Box = 5, Mesh = 6, Circle = 10, Edge = 12, Rectangle = 18 }

    /// <summary>A particle system that makes no particles: Play starts it, and it stops by itself when its
    /// duration has passed unless it loops (the frame loop drives it).</summary>
    public sealed class ParticleSystem : Component
    {
        public struct MinMaxCurve
        {
            public ParticleSystemCurveMode mode { get; set; }
            public float constant { get { return constantMax; } set { constantMax = value; constantMin = value; } }
            public float constantMin { get; set; }
            public float constantMax { get; set; }
            public float curveMultiplier { get; set; }
            public AnimationCurve curve { get; set; }
            public MinMaxCurve(float constant) : this() { this.constant = constant; curveMultiplier = 1f; }
            public MinMaxCurve(float min, float max) : this() { constantMin = min; constantMax = max; mode = ParticleSystemCurveMode.TwoConstants; }
            public MinMaxCurve(float multiplier, AnimationCurve curve) : this() { curveMultiplier = multiplier; this.curve = curve; mode = ParticleSystemCurveMode.Curve; }
            public float Evaluate(float time) { return mode == ParticleSystemCurveMode.Curve && curve != null ? curve.Evaluate(time) * curveMultiplier : constantMax; }
            /// <summary>
            /// In this stub this overload always lerps between constantMin and constantMax,
            /// whatever the mode. Unity instead samples the curves in Curve or TwoCurves mode.
            /// </summary>
            public float Evaluate(float time, float lerpFactor) { return Mathf.Lerp(constantMin, constantMax, lerpFactor); }
            public static implicit operator MinMaxCurve(float constant) { return new MinMaxCurve(constant); }
        }

        public struct MinMaxGradient
        {
            public ParticleSystemGradientMode mode { get; set; }
            public Color color { get { return colorMax; } set { colorMax = value; colorMin = value; } }
            public Color colorMin { get; set; }
            public Color colorMax { get; set; }
            public Gradient gradient { get; set; }
            public MinMaxGradient(Color color) : this() { this.color = color; }
            public MinMaxGradient(Color min, Color max) : this() { colorMin = min; colorMax = max; mode = ParticleSystemGradientMode.TwoColors; }
            public MinMaxGradient(Gradient gradient) : this() { this.gradient = gradient; mode = ParticleSystemGradientMode.Gradient; }
            public Color Evaluate(float time) { return gradient != null && mode == ParticleSystemGradientMode.Gradient ? gradient.Evaluate(time) : colorMax; }
            public static implicit operator MinMaxGradient(Color color) { return new MinMaxGradient(color); }
            public static implicit operator MinMaxGradient(Gradient gradient) { return new MinMaxGradient(gradient); }
        }

        public struct Particle
        {
            public Vector3 position { get; set; }
            public Vector3 velocity { get; set; }
            public float remainingLifetime { get; set; }
            public float startLifetime { get; set; }
            public Color32 startColor { get; set; }
            public uint randomSeed { get; set; }
            public float startSize { get; set; }
            public float rotation { get; set; }
            public float angularVelocity { get; set; }
            [Obsolete] public float lifetime { get { return remainingLifetime; } set { remainingLifetime = value; } }
            [Obsolete] public Color32 color { get { return startColor; } set { startColor = value; } }
            [Obsolete] public float size { get { return startSize; } set { startSize = value; } }
        }

        public struct EmitParams
        {
            public Vector3 position { get; set; }
            public Vector3 velocity { get; set; }
            public float startLifetime { get; set; }
            public float startSize { get; set; }
            public Color32 startColor { get; set; }
        }

        public struct Burst
        {
            public float time { get; set; }
            public MinMaxCurve count { get; set; }
            public short minCount { get; set; }
            public short maxCount { get; set; }
            public Burst(float time, short count) : this() { this.time = time; minCount = maxCount = count; this.count = count; }
            public Burst(float time, short minCount, short maxCount) : this() { this.time = time; this.minCount = minCount; this.maxCount = maxCount; count = new MinMaxCurve(minCount, maxCount); }
        }

        internal sealed class Settings
        {
            // A blank system: plays once, for one second.
            public float duration = 1f;
            public bool loop = false;
            public bool playOnAwake = true;
            public float simulationSpeed = 1f;
            public MinMaxCurve startDelay, startLifetime = 5f, startSpeed = 5f, startSize = 1f, startRotation, gravityModifier;
            public MinMaxGradient startColor = Color.white;
            public int maxParticles = 1000;
            public ParticleSystemSimulationSpace simulationSpace;
            public ParticleSystemScalingMode scalingMode = ParticleSystemScalingMode.Local;
            public ParticleSystemStopAction stopAction;
            public bool useUnscaledTime;
            public MinMaxCurve rateOverTime = 10f, rateOverDistance;
            public Burst[] bursts = new Burst[0];
            public bool shapeEnabled = true;
            public ParticleSystemShapeType shapeType = ParticleSystemShapeType.Cone;
            public float radius = 1f, angle = 25f, arc = 360f;
            public Vector3 shapeScale = Vector3.one, shapePosition, shapeRotation;
            public int numTilesX = 1, numTilesY = 1;
        }

        internal readonly Settings m_settings = new Settings();

        public struct MainModule
        {
            internal ParticleSystem m_ps;
            internal MainModule(ParticleSystem ps) { m_ps = ps; }
            Settings S { get { return m_ps.m_settings; } }
            public float duration { get { return S.duration; } set { S.duration = value; } }
            public bool loop { get { return S.loop; } set { S.loop = value; } }
            public bool playOnAwake { get { return S.playOnAwake; } set { S.playOnAwake = value; } }
            public float simulationSpeed { get { return S.simulationSpeed; } set { S.simulationSpeed = value; } }
            public MinMaxCurve startDelay { get { return S.startDelay; } set { S.startDelay = value; } }
            public MinMaxCurve startLifetime { get { return S.startLifetime; } set { S.startLifetime = value; } }
            public MinMaxCurve startSpeed { get { return S.startSpeed; } set { S.startSpeed = value; } }
            public MinMaxCurve startSize { get { return S.startSize; } set { S.startSize = value; } }
            public MinMaxCurve startRotation { get { return S.startRotation; } set { S.startRotation = value; } }
            public MinMaxCurve gravityModifier { get { return S.gravityModifier; } set { S.gravityModifier = value; } }
            public MinMaxGradient startColor { get { return S.startColor; } set { S.startColor = value; } }
            public int maxParticles { get { return S.maxParticles; } set { S.maxParticles = value; } }
            public ParticleSystemSimulationSpace simulationSpace { get { return S.simulationSpace; } set { S.simulationSpace = value; } }
            public ParticleSystemScalingMode scalingMode { get { return S.scalingMode; } set { S.scalingMode = value; } }
            public ParticleSystemStopAction stopAction { get { return S.stopAction; } set { S.stopAction = value; } }
            public bool useUnscaledTime { get { return S.useUnscaledTime; } set { S.useUnscaledTime = value; } }
        }

        public struct ShapeModule
        {
            internal ParticleSystem m_ps;
            internal ShapeModule(ParticleSystem ps) { m_ps = ps; }
            public bool enabled { get { return m_ps.m_settings.shapeEnabled; } set { m_ps.m_settings.shapeEnabled = value; } }
            public ParticleSystemShapeType shapeType { get { return m_ps.m_settings.shapeType; } set { m_ps.m_settings.shapeType = value; } }
            public float radius { get { return m_ps.m_settings.radius; } set { m_ps.m_settings.radius = value; } }
            public float angle { get { return m_ps.m_settings.angle; } set { m_ps.m_settings.angle = value; } }
            public float arc { get { return m_ps.m_settings.arc; } set { m_ps.m_settings.arc = value; } }
            public Vector3 scale { get { return m_ps.m_settings.shapeScale; } set { m_ps.m_settings.shapeScale = value; } }
            public Vector3 position { get { return m_ps.m_settings.shapePosition; } set { m_ps.m_settings.shapePosition = value; } }
            public Vector3 rotation { get { return m_ps.m_settings.shapeRotation; } set { m_ps.m_settings.shapeRotation = value; } }
            /// <summary>
            /// In this stub the mesh is an ordinary property of the struct copy, so it is lost once
            /// that copy goes away, unlike the other shape settings. Unity stores it on the
            /// particle system.
            /// </summary>
            public Mesh mesh { get; set; }
        }

        public struct CollisionModule
        {
            internal ParticleSystem m_ps;
            internal CollisionModule(ParticleSystem ps) { m_ps = ps; }
            public bool enabled { get { return m_ps.m_collision; } set { m_ps.m_collision = value; } }
            public void SetPlane(int index, Transform transform) { m_ps.m_collisionPlanes[index] = transform; }
        }

        internal readonly Transform[] m_collisionPlanes = new Transform[6];

        internal bool m_collision;
        bool m_playing, m_paused, m_emitting;
        float m_time;
        uint m_seed;

        public MainModule main { get { return new MainModule(this); } }
        public ShapeModule shape { get { return new ShapeModule(this); } }
        public CollisionModule collision { get { return new CollisionModule(this); } }

        public bool isPlaying { get { return m_playing && !m_paused; } }
        /// <summary>
        /// This stub always gives 0, unlike Unity, which counts the live particles.
        /// </summary>
        public int particleCount { get { return 0; } }
        public float time { get { return m_time; } set { m_time = value; } }
        public uint randomSeed { get { return m_seed; } set { m_seed = value; } }
        [Obsolete] public float duration { get { return m_settings.duration; } }
        [Obsolete] public bool loop { get { return m_settings.loop; } set { m_settings.loop = value; } }
        [Obsolete] public bool playOnAwake { get { return m_settings.playOnAwake; } set { m_settings.playOnAwake = value; } }
        [Obsolete] public float startDelay { get { return m_settings.startDelay.constantMax; } set { m_settings.startDelay = value; } }
        [Obsolete] public float startLifetime { get { return m_settings.startLifetime.constantMax; } set { m_settings.startLifetime = value; } }
        [Obsolete] public float startSize { get { return m_settings.startSize.constantMax; } set { m_settings.startSize = value; } }
        [Obsolete] public Color startColor { get { return m_settings.startColor.colorMax; } set { m_settings.startColor = value; } }
        [Obsolete] public float startSpeed { get { return m_settings.startSpeed.constantMax; } set { m_settings.startSpeed = value; } }
        [Obsolete] public float playbackSpeed { get { return m_settings.simulationSpeed; } set { m_settings.simulationSpeed = value; } }
        [Obsolete] public int maxParticles { get { return m_settings.maxParticles; } set { m_settings.maxParticles = value; } }

        IEnumerable<ParticleSystem> Systems(bool withChildren)
        {
            return withChildren ? GetComponentsInChildren<ParticleSystem>(true) : new[] { this };
        }

        public void Play() { Play(true); }
        public void Play(bool withChildren)
        {
            foreach (var p in Systems(withChildren))
            {
                if (!p.m_paused) p.m_time = 0f;
                p.m_playing = true; p.m_paused = false; p.m_emitting = true;
                s_active.Add(p);
            }
        }

        public void Pause() { Pause(true); }
        public void Pause(bool withChildren) { foreach (var p in Systems(withChildren)) if (p.m_playing) p.m_paused = true; }
        public void Stop() { Stop(true, ParticleSystemStopBehavior.StopEmitting); }
        public void Stop(bool withChildren) { Stop(withChildren, ParticleSystemStopBehavior.StopEmitting); }

        /// <summary>
        /// In this stub stopBehavior is ignored: both behaviors end the system at once and run its
        /// stop action. In Unity, StopEmitting lets live particles finish first.
        /// </summary>
        public void Stop(bool withChildren, ParticleSystemStopBehavior stopBehavior)
        {
            foreach (var p in Systems(withChildren)) p.Finish();
        }

        public void Clear() { Clear(true); }
        public void Clear(bool withChildren) { }
        public bool IsAlive() { return IsAlive(true); }
        public bool IsAlive(bool withChildren) { return Systems(withChildren).Any(p => p.m_playing || p.m_paused); }
        public void Simulate(float t) { Simulate(t, true, true); }
        public void Simulate(float t, bool withChildren) { Simulate(t, withChildren, true); }
        public void Simulate(float t, bool withChildren, bool restart) { Simulate(t, withChildren, restart, true); }

        public void Simulate(float t, bool withChildren, bool restart, bool fixedTimeStep)
        {
            foreach (var p in Systems(withChildren))
            {
                if (restart) p.m_time = 0f;
                p.m_time += t;
                p.m_paused = true;
            }
        }

        /// <summary>
        /// Emit, GetParticles and SetParticles do nothing in this stub and report no particles,
        /// unlike Unity, which creates, reads and writes real particles.
        /// </summary>
        public void Emit(int count) { }
        public void Emit(EmitParams emitParams, int count) { }
        public int GetParticles(Particle[] particles) { return 0; }
        public int GetParticles(Particle[] particles, int size) { return 0; }
        public void SetParticles(Particle[] particles, int size) { }
        public void SetParticles(Particle[] particles) { }

        void Finish()
        {
            bool was = m_playing || m_paused;
            m_playing = false; m_paused = false; m_emitting = false;
            s_active.Remove(this);
            if (!was) return;
            switch (m_settings.stopAction)
            {
                case ParticleSystemStopAction.Disable: gameObject.SetActive(false); break;
                case ParticleSystemStopAction.Destroy: Object.Destroy(gameObject); break;
                case ParticleSystemStopAction.Callback: gameObject.SendMessage("OnParticleSystemStopped", SendMessageOptions.DontRequireReceiver); break;
            }
        }

        static readonly HashSet<ParticleSystem> s_active = new HashSet<ParticleSystem>();

        internal static void TickAll(float dt, float unscaledDt)
        {
            foreach (var p in s_active.ToArray())
            {
                if (Object.IsNull(p)) { s_active.Remove(p); continue; }
                if (p.m_paused || !p.gameObject.activeInHierarchy) continue;
                p.m_time += (p.m_settings.useUnscaledTime ? unscaledDt : dt) * p.m_settings.simulationSpeed;
                if (!p.m_settings.loop && p.m_time >= p.m_settings.duration + p.m_settings.startDelay.constantMax) p.Finish();
            }
        }

        // Play on awake: a system plays when its object becomes active.
        internal override void EngineActivated()
        {
            if (m_settings.playOnAwake && !m_playing) Play(false);
        }
    }

    public struct Plane
    {
        Vector3 m_Normal;
        float m_Distance;

        public Plane(Vector3 inNormal, Vector3 inPoint) { m_Normal = inNormal.normalized; m_Distance = -Vector3.Dot(m_Normal, inPoint); }
        public Plane(Vector3 inNormal, float d) { m_Normal = inNormal.normalized; m_Distance = d; }
        public Plane(Vector3 a, Vector3 b, Vector3 c) { m_Normal = Vector3.Normalize(Vector3.Cross(b - a, c - a)); m_Distance = -Vector3.Dot(m_Normal, a); }

        public Vector3 normal { get { return m_Normal; } set { m_Normal = value; } }
        public float distance { get { return m_Distance; } set { m_Distance = value; } }
        public Plane flipped { get { return new Plane(-m_Normal, -m_Distance); } }
        public float GetDistanceToPoint(Vector3 point) { return Vector3.Dot(m_Normal, point) + m_Distance; }
        public bool GetSide(Vector3 point) { return GetDistanceToPoint(point) > 0f; }

        public bool Raycast(Ray ray, out float enter)
        {
            float vdot = Vector3.Dot(ray.direction, m_Normal);
            float ndot = -Vector3.Dot(ray.origin, m_Normal) - m_Distance;
            if (Mathf.Approximately(vdot, 0f)) { enter = 0f; return false; }
            enter = ndot / vdot;
            return enter > 0f;
        }
    }

    public struct RaycastHit
    {
        public Vector3 point { get; set; }
        public Vector3 normal { get; set; }
        public float distance { get; set; }
        /// <summary>
        /// In this stub collider and transform are always null, unlike Unity, which gives the
        /// collider that was hit and its transform.
        /// </summary>
        public Collider collider { get { return null; } }
        public Transform transform { get { return null; } }
    }

    public class Collider : Component
    {
        public bool enabled { get; set; } = true;
        public bool isTrigger { get; set; }
        public Bounds bounds { get { return new Bounds(transform.position, Vector3.zero); } }
        /// <summary>A box collider is hit where the ray enters its box (in its transform's space); other colliders are never hit.</summary>
        public bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance)
        {
            hitInfo = default(RaycastHit);
            var box = this as BoxCollider;
            if (box == null || !enabled) return false;
            Vector3 o = transform.InverseTransformPoint(ray.origin), d = transform.InverseTransformPoint(ray.origin + ray.direction) - o;
            Vector3 min = box.center - box.size * 0.5f, max = box.center + box.size * 0.5f;
            float enter = float.NegativeInfinity, exit = float.PositiveInfinity;
            for (int i = 0; i < 3; i++)
            {
                if (Mathf.Approximately(d[i], 0f)) { if (o[i] < min[i] || o[i] > max[i]) return false; continue; }
                float t1 = (min[i] - o[i]) / d[i], t2 = (max[i] - o[i]) / d[i];
                enter = Mathf.Max(enter, Mathf.Min(t1, t2));
                exit = Mathf.Min(exit, Mathf.Max(t1, t2));
            }
            if (enter > exit || exit < 0f) return false;
            var point = transform.TransformPoint(o + d * Mathf.Max(enter, 0f));
            float distance = Vector3.Distance(ray.origin, point);
            if (distance > maxDistance) return false;
            // The hit's normal is left as zero in this stub, unlike Unity, which fills in the
            // surface normal at the hit point.
            hitInfo = new RaycastHit { point = point, distance = distance };
            return true;
        }
        /// <summary>
        /// This stub gives the transform's position whatever the input, unlike Unity, which gives
        /// the point on the collider nearest to position.
        /// </summary>
        public Vector3 ClosestPoint(Vector3 position) { return transform.position; }
    }

    public class BoxCollider : Collider
    {
        public Vector3 center { get; set; }
        public Vector3 size { get; set; } = Vector3.one;
    }

    public class Collider2D : Behaviour
    {
        public bool isTrigger { get; set; }
        public Vector2 offset { get; set; }
        /// <summary>
        /// This stub gives a zero-size box at the transform's position, as the 3D Collider above
        /// does. Unity instead gives the collider's world-space bounding box.
        /// </summary>
        public Bounds bounds { get { return new Bounds(transform.position, Vector3.zero); } }
    }

    public class BoxCollider2D : Collider2D
    {
        public Vector2 size { get; set; } = Vector2.one;
    }

    public struct LayerMask
    {
        int m_Mask;
        static readonly string[] s_names = { "Default", "TransparentFX", "Ignore Raycast", "", "Water", "UI" };
        static readonly List<string> s_extra = new List<string>();

        public int value { get { return m_Mask; } set { m_Mask = value; } }
        public static implicit operator int(LayerMask mask) { return mask.m_Mask; }
        public static implicit operator LayerMask(int intVal) { return new LayerMask { m_Mask = intVal }; }

        /// <summary>Built-in layers keep their numbers; other names get the next free user layer (8+).</summary>
        public static int NameToLayer(string layerName)
        {
            int i = Array.IndexOf(s_names, layerName);
            if (i >= 0 && layerName != "") return i;
            if (string.IsNullOrEmpty(layerName)) return -1;
            lock (s_extra)
            {
                int j = s_extra.IndexOf(layerName);
                if (j < 0) { if (s_extra.Count >= 24) return -1; s_extra.Add(layerName); j = s_extra.Count - 1; }
                return 8 + j;
            }
        }
    }

    public struct SortingLayer
    {
        static readonly List<string> s_names = new List<string> { "Default" };
        public int id { get; private set; }
        public string name { get { return IDToName(id); } }
        public int value { get { return id; } }
        public static SortingLayer[] layers { get { lock (s_names) return s_names.Select((n, i) => new SortingLayer { id = i }).ToArray(); } }

        /// <summary>
        /// In this stub an unknown name is added as a new sorting layer, and IDs are list indices.
        /// In Unity sorting layers come only from project settings, and their IDs are not indices.
        /// </summary>
        public static int NameToID(string name)
        {
            if (string.IsNullOrEmpty(name)) return 0;
            lock (s_names)
            {
                int i = s_names.IndexOf(name);
                if (i < 0) { s_names.Add(name); i = s_names.Count - 1; }
                return i;
            }
        }

        public static string IDToName(int id) { lock (s_names) return id >= 0 && id < s_names.Count ? s_names[id] : "<unknown layer>"; }
        public static bool IsValid(int id) { lock (s_names) return id >= 0 && id < s_names.Count; }
    }

    public static class Graphics
    {
        public static void Blit(Texture source, RenderTexture dest) { }
        public static void Blit(Texture source, RenderTexture dest, Material mat) { }
        public static void Blit(Texture source, RenderTexture dest, Material mat, int pass) { }
        public static void Blit(Texture source, Material mat) { }
        public static void Blit(Texture source, Material mat, int pass) { }
        public static void DrawMesh(Mesh mesh, Matrix4x4 matrix, Material material, int layer) { }
        public static void DrawMesh(Mesh mesh, Vector3 position, Quaternion rotation, Material material, int layer) { }
        public static void DrawTexture(Rect screenRect, Texture texture) { }
        public static void DrawTexture(Rect screenRect, Texture texture, Material mat) { }
    }

    public static class Gizmos
    {
        public static Color color { get; set; } = Color.white;
        public static Matrix4x4 matrix { get; set; } = Matrix4x4.identity;
        public static void DrawLine(Vector3 from, Vector3 to) { }
        public static void DrawWireCube(Vector3 center, Vector3 size) { }
        public static void DrawRay(Vector3 from, Vector3 direction) { }
        public static void DrawRay(Ray r) { }
    }

    public static class ColorUtility
    {

        public static string ToHtmlStringRGBA(Color color)
        {
            Color32 c = color;
            return string.Format("{0:X2}{1:X2}{2:X2}{3:X2}", c.r, c.g, c.b, c.a);
        }
    }

    /// <summary>JSON of the serialized fields (public or [SerializeField]), as the engine's JsonUtility.</summary>
    public static class JsonUtility
    {
        public static string ToJson(object obj) { return ToJson(obj, false); }

        public static string ToJson(object obj, bool prettyPrint)
        {
            if (obj == null) return "";
            var s = Newtonsoft.Json.JsonConvert.SerializeObject(obj, prettyPrint ? Newtonsoft.Json.Formatting.Indented : Newtonsoft.Json.Formatting.None, Json.Settings);
            return s;
        }

        public static T FromJson<T>(string json) { return (T)FromJson(json, typeof(T)); }

        public static object FromJson(string json, Type type)
        {
            if (string.IsNullOrEmpty(json)) return null;
            if (typeof(Object).IsAssignableFrom(type)) throw new ArgumentException("Cannot deserialize JSON to new instances of type '" + type.Name + "'.");
            return Json.Read(json, type);
        }

        public static void FromJsonOverwrite(string json, object objectToOverwrite) { Json.Populate(json, objectToOverwrite); }
    }

    /// <summary>Preferences kept in a JSON file of the run folder (Application.persistentDataPath/PlayerPrefs.json).</summary>
    public static class PlayerPrefs
    {
        static Dictionary<string, object> s_values;
        static readonly object s_lock = new object();

        static string FilePath { get { return Path.Combine(Application.persistentDataPath, "PlayerPrefs.json"); } }

        static Dictionary<string, object> Values
        {
            get
            {
                if (s_values != null) return s_values;
                s_values = new Dictionary<string, object>();
                try
                {
                    if (File.Exists(FilePath))
                    {
                        var jo = Newtonsoft.Json.Linq.JObject.Parse(File.ReadAllText(FilePath));
                        foreach (var p in jo.Properties())
                        {
                            switch (p.Value.Type)
                            {
                                case Newtonsoft.Json.Linq.JTokenType.Integer: s_values[p.Name] = (int)(long)p.Value; break;
                                case Newtonsoft.Json.Linq.JTokenType.Float: s_values[p.Name] = (float)(double)p.Value; break;
                                default: s_values[p.Name] = (string)p.Value; break;
                            }
                        }
                    }
                }
                catch (Exception ex) { Debug.LogWarning("PlayerPrefs: could not read " + FilePath + ": " + ex.Message); }
                return s_values;
            }
        }

        static void Set(string key, object value)
        {
            // This stub writes the file on every Set, DeleteKey and DeleteAll. Unity keeps changes
            // in memory until Save is called or the application quits.
            lock (s_lock) { Values[key] = value; Save(); }
        }

        static T Get<T>(string key, T def)
        {
            lock (s_lock) return Values.TryGetValue(key, out var v) && v is T t ? t : def;
        }

        public static void SetInt(string key, int value) { Set(key, value); }
        public static void SetFloat(string key, float value) { Set(key, value); }
        public static void SetString(string key, string value) { Set(key, value ?? ""); }
        public static int GetInt(string key) { return Get(key, 0); }
        public static int GetInt(string key, int defaultValue) { return Get(key, defaultValue); }
        public static float GetFloat(string key) { return Get(key, 0f); }
        public static float GetFloat(string key, float defaultValue) { return Get(key, defaultValue); }
        public static string GetString(string key) { return Get(key, ""); }
        public static string GetString(string key, string defaultValue) { return Get(key, defaultValue); }
        public static bool HasKey(string key) { lock (s_lock) return Values.ContainsKey(key); }
        public static void DeleteKey(string key) { lock (s_lock) { if (Values.Remove(key)) Save(); } }
        public static void DeleteAll() { lock (s_lock) { Values.Clear(); Save(); } }

        public static void Save()
        {
            lock (s_lock)
            {
                var jo = new Newtonsoft.Json.Linq.JObject();
                foreach (var p in Values) jo[p.Key] = Newtonsoft.Json.Linq.JToken.FromObject(p.Value);
                var tmp = FilePath + ".tmp";
                File.WriteAllText(tmp, jo.ToString());
                File.Move(tmp, FilePath, true);
            }
        }

        /// <summary>Stand-in only: forget the in-memory copy (the file is read again on next use).</summary>
        internal static void Reload() { lock (s_lock) s_values = null; }
    }

    public sealed class AudioClip : Object
    {
        public AudioClip() { RegisterOther(); }
        public float length { get; internal set; }
        public int samples { get; internal set; }
        public int channels { get; internal set; } = 1;
        public int frequency { get; internal set; } = 44100;
        /// <summary>
        /// This stub always reports DecompressOnLoad, and Create ignores its stream argument.
        /// </summary>
        public AudioClipLoadType loadType { get { return AudioClipLoadType.DecompressOnLoad; } }
        /// <summary>
        /// In this stub GetData fills the whole buffer with zeros and SetData discards its input.
        /// Unity reads and writes the clip's real samples from offsetSamples.
        /// </summary>
        public bool GetData(float[] data, int offsetSamples) { Array.Clear(data, 0, data.Length); return true; }
        public bool SetData(float[] data, int offsetSamples) { return true; }

        public static AudioClip Create(string name, int lengthSamples, int channels, int frequency, bool stream)
        {
            return new AudioClip { name = name, samples = lengthSamples, channels = channels, frequency = frequency, length = frequency > 0 ? (float)lengthSamples / frequency : 0f };
        }
    }
}
