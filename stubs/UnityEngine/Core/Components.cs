// Plain stand-in for the game engine, written for this project (draws nothing): renderers, particle
// systems (they play for their duration and stop; no particle is made), colliders and physics (a ray
// hits nothing; Plane is real math), lights and audio (nothing sounds), and the small helpers the
// game calls (Graphics, Gizmos, SortingLayer, LayerMask, ColorUtility, JsonUtility, PlayerPrefs).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;

namespace UnityEngine.Rendering
{
    public enum ShadowCastingMode { Off, On, TwoSided, ShadowsOnly }
    public enum ReflectionProbeUsage { Off, BlendProbes, BlendProbesAndSkybox, Simple }
    public enum LightProbeUsage { Off, BlendProbes, UseProxyVolume = 4, CustomProvided = 5 }
    public enum BlendMode { Zero, One, DstColor, SrcColor, OneMinusDstColor, SrcAlpha, OneMinusSrcColor, DstAlpha, OneMinusDstAlpha, SrcAlphaSaturate, OneMinusSrcAlpha }
    public enum CompareFunction { Disabled, Never, Less, Equal, LessEqual, Greater, NotEqual, GreaterEqual, Always }
    public enum StencilOp { Keep, Zero, Replace, IncrementSaturate, DecrementSaturate, Invert, IncrementWrap, DecrementWrap }
    public enum ColorWriteMask { Alpha = 1, Blue = 2, Green = 4, Red = 8, All = 15 }
    public enum CullMode { Off, Front, Back }
}

namespace UnityEngine
{
    using UnityEngine.Rendering;

    public enum SpriteDrawMode { Simple, Sliced, Tiled }
    public enum SpriteMaskInteraction { None, VisibleInsideMask, VisibleOutsideMask }
    public enum SpriteTileMode { Continuous, Adaptive }
    public enum LineAlignment { View, Local, TransformZ = 1 }
    public enum LineTextureMode { Stretch, Tile, DistributePerSegment, RepeatPerSegment }
    public enum LightType { Spot, Directional, Point, Area }
    public enum LightShadows { None, Hard, Soft }
    public enum QueryTriggerInteraction { UseGlobal, Ignore, Collide }
    public enum ForceMode { Force = 0, Acceleration = 5, Impulse = 1, VelocityChange = 2 }
    public enum RigidbodyConstraints { None = 0, FreezeAll = 126 }
    public enum AudioRolloffMode { Logarithmic, Linear, Custom }
    public enum AudioVelocityUpdateMode { Auto, Fixed, Dynamic }
    public enum AudioClipLoadType { DecompressOnLoad, CompressedInMemory, Streaming }
    public enum AudioDataLoadState { Unloaded, Loading, Loaded, Failed }
    public enum AudioType { UNKNOWN = 0, ACC = 1, AIFF = 2, MOD = 12, MPEG = 13, OGGVORBIS = 14, S3M = 17, WAV = 20, XM = 21, XMA = 22, VAG = 23, AUDIOQUEUE = 24 }
    public enum FFTWindow { Rectangular, Triangle, Hamming, Hanning, Blackman, BlackmanHarris }

    public class Renderer : Component
    {
        internal bool m_enabled = true;
        Material[] m_sharedMaterials = new Material[0];
        bool m_instanced;

        public bool enabled { get { return m_enabled; } set { m_enabled = value; } }
        public bool isVisible { get { return m_enabled && gameObject != null && gameObject.activeInHierarchy; } }
        public int sortingOrder { get; set; }
        public int sortingLayerID { get; set; }
        public string sortingLayerName { get { return SortingLayer.IDToName(sortingLayerID); } set { sortingLayerID = SortingLayer.NameToID(value); } }
        public int rendererPriority { get; set; }
        public ShadowCastingMode shadowCastingMode { get; set; }
        public bool receiveShadows { get; set; }
        public bool allowOcclusionWhenDynamic { get; set; } = true;
        public LightProbeUsage lightProbeUsage { get; set; }
        public ReflectionProbeUsage reflectionProbeUsage { get; set; }
        public int lightmapIndex { get; set; } = -1;
        public Vector4 lightmapScaleOffset { get; set; }
        public Transform probeAnchor { get; set; }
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
        public void SetPropertyBlock(MaterialPropertyBlock properties, int materialIndex) { m_block = properties; }
        public void GetPropertyBlock(MaterialPropertyBlock dest) { }
        public bool HasPropertyBlock() { return m_block != null; }
        public void GetSharedMaterials(List<Material> m) { m.Clear(); m.AddRange(m_sharedMaterials); }
        public void GetMaterials(List<Material> m) { m.Clear(); m.AddRange(materials); }
    }

    public class MeshRenderer : Renderer
    {
        public Mesh additionalVertexStreams { get; set; }
    }

    public class SkinnedMeshRenderer : Renderer
    {
        public Mesh sharedMesh { get; set; }
        public Transform[] bones { get; set; } = new Transform[0];
        public Transform rootBone { get; set; }
        public float GetBlendShapeWeight(int index) { return 0f; }
        public void SetBlendShapeWeight(int index, float value) { }
    }

    public sealed class SpriteRenderer : Renderer
    {
        public Sprite sprite { get; set; }
        public Color color { get; set; } = Color.white;
        public bool flipX { get; set; }
        public bool flipY { get; set; }
        public SpriteDrawMode drawMode { get; set; }
        public Vector2 size { get; set; } = Vector2.one;
        public SpriteTileMode tileMode { get; set; }
        public float adaptiveModeThreshold { get; set; } = 0.5f;
        public SpriteMaskInteraction maskInteraction { get; set; }
    }

    public sealed class MeshFilter : Component
    {
        Mesh m_mesh;
        public Mesh sharedMesh { get { return m_mesh; } set { m_mesh = value; } }
        public Mesh mesh { get { return m_mesh ?? (m_mesh = new Mesh()); } set { m_mesh = value; } }
    }

    public sealed class TextMesh : Component
    {
        public string text { get; set; } = "";
        public Font font { get; set; }
        public int fontSize { get; set; }
        public FontStyle fontStyle { get; set; }
        public float offsetZ { get; set; }
        public TextAlignment alignment { get; set; }
        public TextAnchor anchor { get; set; }
        public float characterSize { get; set; } = 1f;
        public float lineSpacing { get; set; } = 1f;
        public float tabSize { get; set; } = 4f;
        public bool richText { get; set; } = true;
        public Color color { get; set; } = Color.white;
    }

    public sealed class LineRenderer : Renderer
    {
        Vector3[] m_positions = new Vector3[2];
        public int positionCount { get { return m_positions.Length; } set { Array.Resize(ref m_positions, Math.Max(0, value)); } }
        [Obsolete] public int numPositions { get { return positionCount; } set { positionCount = value; } }
        public float startWidth { get; set; } = 1f;
        public float endWidth { get; set; } = 1f;
        public float widthMultiplier { get; set; } = 1f;
        public AnimationCurve widthCurve { get; set; } = new AnimationCurve();
        public Color startColor { get; set; } = Color.white;
        public Color endColor { get; set; } = Color.white;
        public Gradient colorGradient { get; set; } = new Gradient();
        public bool useWorldSpace { get; set; } = true;
        public bool loop { get; set; }
        public int numCornerVertices { get; set; }
        public int numCapVertices { get; set; }
        public LineAlignment alignment { get; set; }
        public LineTextureMode textureMode { get; set; }
        public void SetPosition(int index, Vector3 position) { if (index >= 0 && index < m_positions.Length) m_positions[index] = position; }
        public Vector3 GetPosition(int index) { return index >= 0 && index < m_positions.Length ? m_positions[index] : Vector3.zero; }
        public void SetPositions(Vector3[] positions) { for (int i = 0; i < Math.Min(positions.Length, m_positions.Length); i++) m_positions[i] = positions[i]; }
        public int GetPositions(Vector3[] positions) { int n = Math.Min(positions.Length, m_positions.Length); Array.Copy(m_positions, positions, n); return n; }
        public void SetWidth(float start, float end) { startWidth = start; endWidth = end; }
        public void SetColors(Color start, Color end) { startColor = start; endColor = end; }
        public void SetVertexCount(int count) { positionCount = count; }
    }

    public sealed class TrailRenderer : Renderer
    {
        public float time { get; set; } = 5f;
        public float startWidth { get; set; } = 1f;
        public float endWidth { get; set; } = 1f;
        public float widthMultiplier { get; set; } = 1f;
        public Color startColor { get; set; } = Color.white;
        public Color endColor { get; set; } = Color.white;
        public bool emitting { get; set; } = true;
        public bool autodestruct { get; set; }
        public float minVertexDistance { get; set; } = 0.1f;
        public Gradient colorGradient { get; set; } = new Gradient();
        public int positionCount { get { return 0; } }
        public void Clear() { }
    }

    public sealed class ParticleSystemRenderer : Renderer
    {
        public Mesh mesh { get; set; }
        public ParticleSystemRenderMode renderMode { get; set; }
        public float lengthScale { get; set; } = 2f;
        public float velocityScale { get; set; }
        public float minParticleSize { get; set; }
        public float maxParticleSize { get; set; } = 0.5f;
        public float sortingFudge { get; set; }
        public Material trailMaterial { get; set; }
        public Vector3 pivot { get; set; }
    }

    public enum ParticleSystemRenderMode { Billboard, Stretch, HorizontalBillboard, VerticalBillboard, Mesh, None }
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
            public AnimationCurve curveMin { get; set; }
            public AnimationCurve curveMax { get; set; }
            public MinMaxCurve(float constant) : this() { this.constant = constant; curveMultiplier = 1f; }
            public MinMaxCurve(float min, float max) : this() { constantMin = min; constantMax = max; mode = ParticleSystemCurveMode.TwoConstants; }
            public MinMaxCurve(float multiplier, AnimationCurve curve) : this() { curveMultiplier = multiplier; this.curve = curve; mode = ParticleSystemCurveMode.Curve; }
            public float Evaluate(float time) { return mode == ParticleSystemCurveMode.Curve && curve != null ? curve.Evaluate(time) * curveMultiplier : constantMax; }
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
            public Gradient gradientMin { get; set; }
            public Gradient gradientMax { get; set; }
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
            public Vector3 animatedVelocity { get { return Vector3.zero; } }
            public Vector3 totalVelocity { get { return velocity; } }
            public float remainingLifetime { get; set; }
            public float startLifetime { get; set; }
            public Color32 startColor { get; set; }
            public uint randomSeed { get; set; }
            public Vector3 axisOfRotation { get; set; }
            public float startSize { get; set; }
            public Vector3 startSize3D { get; set; }
            public float rotation { get; set; }
            public Vector3 rotation3D { get; set; }
            public float angularVelocity { get; set; }
            public Vector3 angularVelocity3D { get; set; }
            [Obsolete] public float lifetime { get { return remainingLifetime; } set { remainingLifetime = value; } }
            [Obsolete] public Color32 color { get { return startColor; } set { startColor = value; } }
            [Obsolete] public float size { get { return startSize; } set { startSize = value; } }
            public float GetCurrentSize(ParticleSystem system) { return startSize; }
            public Color32 GetCurrentColor(ParticleSystem system) { return startColor; }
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
            public int cycleCount { get; set; }
            public float repeatInterval { get; set; }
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
            public bool emissionEnabled = true;
            public MinMaxCurve rateOverTime = 10f, rateOverDistance;
            public Burst[] bursts = new Burst[0];
            public bool shapeEnabled = true;
            public ParticleSystemShapeType shapeType = ParticleSystemShapeType.Cone;
            public float radius = 1f, angle = 25f, arc = 360f;
            public Vector3 shapeScale = Vector3.one, shapePosition, shapeRotation;
            public bool textureSheetEnabled;
            public int numTilesX = 1, numTilesY = 1;
            public MinMaxCurve frameOverTime;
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
            public Transform customSimulationSpace { get; set; }
        }

        public struct EmissionModule
        {
            internal ParticleSystem m_ps;
            internal EmissionModule(ParticleSystem ps) { m_ps = ps; }
            public bool enabled { get { return m_ps.m_settings.emissionEnabled; } set { m_ps.m_settings.emissionEnabled = value; } }
            public MinMaxCurve rateOverTime { get { return m_ps.m_settings.rateOverTime; } set { m_ps.m_settings.rateOverTime = value; } }
            public float rateOverTimeMultiplier { get { return m_ps.m_settings.rateOverTime.constantMax; } set { var c = m_ps.m_settings.rateOverTime; c.constantMax = value; m_ps.m_settings.rateOverTime = c; } }
            public MinMaxCurve rateOverDistance { get { return m_ps.m_settings.rateOverDistance; } set { m_ps.m_settings.rateOverDistance = value; } }
            public int burstCount { get { return m_ps.m_settings.bursts.Length; } set { Array.Resize(ref m_ps.m_settings.bursts, value); } }
            public void SetBursts(Burst[] bursts) { m_ps.m_settings.bursts = (Burst[])bursts.Clone(); }
            public void SetBursts(Burst[] bursts, int size) { m_ps.m_settings.bursts = bursts.Take(size).ToArray(); }
            public int GetBursts(Burst[] bursts) { int n = Math.Min(bursts.Length, m_ps.m_settings.bursts.Length); Array.Copy(m_ps.m_settings.bursts, bursts, n); return n; }
            public Burst GetBurst(int index) { return m_ps.m_settings.bursts[index]; }
            public void SetBurst(int index, Burst burst) { m_ps.m_settings.bursts[index] = burst; }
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
            public Mesh mesh { get; set; }
        }

        public struct TextureSheetAnimationModule
        {
            internal ParticleSystem m_ps;
            internal TextureSheetAnimationModule(ParticleSystem ps) { m_ps = ps; }
            public bool enabled { get { return m_ps.m_settings.textureSheetEnabled; } set { m_ps.m_settings.textureSheetEnabled = value; } }
            public int numTilesX { get { return m_ps.m_settings.numTilesX; } set { m_ps.m_settings.numTilesX = value; } }
            public int numTilesY { get { return m_ps.m_settings.numTilesY; } set { m_ps.m_settings.numTilesY = value; } }
            public MinMaxCurve frameOverTime { get { return m_ps.m_settings.frameOverTime; } set { m_ps.m_settings.frameOverTime = value; } }
        }

        public struct CollisionModule
        {
            internal ParticleSystem m_ps;
            internal CollisionModule(ParticleSystem ps) { m_ps = ps; }
            public bool enabled { get { return m_ps.m_collision; } set { m_ps.m_collision = value; } }
            public float dampenMultiplier { get; set; }
            public float bounceMultiplier { get; set; }
            public float lifetimeLossMultiplier { get; set; }
            public LayerMask collidesWith { get; set; }
            public bool sendCollisionMessages { get; set; }
            public int maxPlaneCount { get { return 6; } }
            public void SetPlane(int index, Transform transform) { m_ps.m_collisionPlanes[index] = transform; }
            public Transform GetPlane(int index) { return m_ps.m_collisionPlanes[index]; }
        }

        internal readonly Transform[] m_collisionPlanes = new Transform[6];

        internal bool m_collision;
        bool m_playing, m_paused, m_emitting;
        float m_time;
        uint m_seed;

        public MainModule main { get { return new MainModule(this); } }
        public EmissionModule emission { get { return new EmissionModule(this); } }
        public ShapeModule shape { get { return new ShapeModule(this); } }
        public TextureSheetAnimationModule textureSheetAnimation { get { return new TextureSheetAnimationModule(this); } }
        public CollisionModule collision { get { return new CollisionModule(this); } }

        public bool isPlaying { get { return m_playing && !m_paused; } }
        public bool isEmitting { get { return m_playing && m_emitting && !m_paused; } }
        public bool isStopped { get { return !m_playing && !m_paused; } }
        public bool isPaused { get { return m_paused; } }
        public int particleCount { get { return 0; } }
        public float time { get { return m_time; } set { m_time = value; } }
        public uint randomSeed { get { return m_seed; } set { m_seed = value; } }
        public bool useAutoRandomSeed { get; set; } = true;
        public bool automaticCullingEnabled { get { return false; } }
        [Obsolete] public float duration { get { return m_settings.duration; } }
        [Obsolete] public bool loop { get { return m_settings.loop; } set { m_settings.loop = value; } }
        [Obsolete] public bool playOnAwake { get { return m_settings.playOnAwake; } set { m_settings.playOnAwake = value; } }
        [Obsolete] public float startDelay { get { return m_settings.startDelay.constantMax; } set { m_settings.startDelay = value; } }
        [Obsolete] public float startLifetime { get { return m_settings.startLifetime.constantMax; } set { m_settings.startLifetime = value; } }
        [Obsolete] public float startSize { get { return m_settings.startSize.constantMax; } set { m_settings.startSize = value; } }
        [Obsolete] public Color startColor { get { return m_settings.startColor.colorMax; } set { m_settings.startColor = value; } }
        [Obsolete] public float startSpeed { get { return m_settings.startSpeed.constantMax; } set { m_settings.startSpeed = value; } }
        [Obsolete] public float playbackSpeed { get { return m_settings.simulationSpeed; } set { m_settings.simulationSpeed = value; } }
        [Obsolete] public bool enableEmission { get { return m_settings.emissionEnabled; } set { m_settings.emissionEnabled = value; } }
        [Obsolete] public float emissionRate { get { return m_settings.rateOverTime.constantMax; } set { m_settings.rateOverTime = value; } }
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

        public void Emit(int count) { }
        public void Emit(EmitParams emitParams, int count) { }
        public int GetParticles(Particle[] particles) { return 0; }
        public int GetParticles(Particle[] particles, int size) { return 0; }
        public void SetParticles(Particle[] particles, int size) { }
        public void SetParticles(Particle[] particles) { }
        public void TriggerSubEmitter(int subEmitterIndex) { }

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

        public void SetNormalAndPosition(Vector3 inNormal, Vector3 inPoint) { this = new Plane(inNormal, inPoint); }
        public float GetDistanceToPoint(Vector3 point) { return Vector3.Dot(m_Normal, point) + m_Distance; }
        public bool GetSide(Vector3 point) { return GetDistanceToPoint(point) > 0f; }
        public bool SameSide(Vector3 a, Vector3 b) { return GetSide(a) == GetSide(b); }
        public Vector3 ClosestPointOnPlane(Vector3 point) { return point - m_Normal * GetDistanceToPoint(point); }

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
        public Vector2 textureCoord { get { return Vector2.zero; } }
        public int triangleIndex { get { return -1; } }
        public Collider collider { get { return null; } }
        public Transform transform { get { return null; } }
        public Rigidbody rigidbody { get { return null; } }
    }

    public struct RaycastHit2D
    {
        public Vector2 point { get; set; }
        public Vector2 normal { get; set; }
        public float distance { get; set; }
        public float fraction { get; set; }
        public Collider2D collider { get { return null; } }
        public Transform transform { get { return null; } }
        public Rigidbody2D rigidbody { get { return null; } }
        public static implicit operator bool(RaycastHit2D hit) { return false; }
    }

    public class Collider : Component
    {
        public bool enabled { get; set; } = true;
        public bool isTrigger { get; set; }
        public Bounds bounds { get { return new Bounds(transform.position, Vector3.zero); } }
        public Rigidbody attachedRigidbody { get { return GetComponentInParent<Rigidbody>(); } }
        public float contactOffset { get; set; }
        public bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance) { hitInfo = default(RaycastHit); return false; }
        public Vector3 ClosestPoint(Vector3 position) { return transform.position; }
        public Vector3 ClosestPointOnBounds(Vector3 position) { return transform.position; }
    }

    public class BoxCollider : Collider
    {
        public Vector3 center { get; set; }
        public Vector3 size { get; set; } = Vector3.one;
    }

    public class SphereCollider : Collider
    {
        public Vector3 center { get; set; }
        public float radius { get; set; } = 0.5f;
    }

    public class MeshCollider : Collider
    {
        public Mesh sharedMesh { get; set; }
        public bool convex { get; set; }
    }

    public class Rigidbody : Component
    {
        public Vector3 velocity { get; set; }
        public Vector3 angularVelocity { get; set; }
        public float mass { get; set; } = 1f;
        public float drag { get; set; }
        public bool useGravity { get; set; } = true;
        public bool isKinematic { get; set; }
        public RigidbodyConstraints constraints { get; set; }
        public Vector3 position { get { return transform.position; } set { transform.position = value; } }
        public Quaternion rotation { get { return transform.rotation; } set { transform.rotation = value; } }
        public void AddForce(Vector3 force) { }
        public void AddForce(Vector3 force, ForceMode mode) { }
        public void MovePosition(Vector3 position) { transform.position = position; }
        public void MoveRotation(Quaternion rot) { transform.rotation = rot; }
        public void Sleep() { }
        public void WakeUp() { }
    }

    public class Collider2D : Behaviour
    {
        public bool isTrigger { get; set; }
        public Vector2 offset { get; set; }
        public Bounds bounds { get { return new Bounds(transform.position, Vector3.zero); } }
        public bool OverlapPoint(Vector2 point) { return false; }
    }

    public class BoxCollider2D : Collider2D
    {
        public Vector2 size { get; set; } = Vector2.one;
        public float edgeRadius { get; set; }
        public bool autoTiling { get; set; }
    }

    public class CircleCollider2D : Collider2D { public float radius { get; set; } = 0.5f; }
    public class PolygonCollider2D : Collider2D { public Vector2[] points { get; set; } = new Vector2[0]; }

    public sealed class Rigidbody2D : Component
    {
        public Vector2 velocity { get; set; }
        public float gravityScale { get; set; } = 1f;
        public bool isKinematic { get; set; }
        public bool simulated { get; set; } = true;
    }

    public static class Physics
    {
        public const int IgnoreRaycastLayer = 4;
        public const int DefaultRaycastLayers = -5;
        public const int AllLayers = -1;
        public static Vector3 gravity { get; set; } = new Vector3(0f, -9.81f, 0f);
        public static bool queriesHitTriggers { get; set; } = true;
        public static bool autoSimulation { get; set; } = true;

        public static bool Raycast(Vector3 origin, Vector3 direction) { return false; }
        public static bool Raycast(Vector3 origin, Vector3 direction, float maxDistance) { return false; }
        public static bool Raycast(Vector3 origin, Vector3 direction, float maxDistance, int layerMask) { return false; }
        public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo) { hitInfo = default(RaycastHit); return false; }
        public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float maxDistance) { hitInfo = default(RaycastHit); return false; }
        public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float maxDistance, int layerMask) { hitInfo = default(RaycastHit); return false; }
        public static bool Raycast(Ray ray) { return false; }
        public static bool Raycast(Ray ray, float maxDistance) { return false; }
        public static bool Raycast(Ray ray, float maxDistance, int layerMask) { return false; }
        public static bool Raycast(Ray ray, out RaycastHit hitInfo) { hitInfo = default(RaycastHit); return false; }
        public static bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance) { hitInfo = default(RaycastHit); return false; }
        public static bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance, int layerMask) { hitInfo = default(RaycastHit); return false; }
        public static bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance, int layerMask, QueryTriggerInteraction q) { hitInfo = default(RaycastHit); return false; }
        public static RaycastHit[] RaycastAll(Ray ray) { return new RaycastHit[0]; }
        public static RaycastHit[] RaycastAll(Ray ray, float maxDistance) { return new RaycastHit[0]; }
        public static RaycastHit[] RaycastAll(Ray ray, float maxDistance, int layerMask) { return new RaycastHit[0]; }
        public static RaycastHit[] RaycastAll(Vector3 origin, Vector3 direction, float maxDistance, int layerMask) { return new RaycastHit[0]; }
        public static int RaycastNonAlloc(Ray ray, RaycastHit[] results, float maxDistance, int layerMask) { return 0; }
        public static Collider[] OverlapSphere(Vector3 position, float radius) { return new Collider[0]; }
        public static Collider[] OverlapSphere(Vector3 position, float radius, int layerMask) { return new Collider[0]; }
        public static bool SphereCast(Ray ray, float radius, out RaycastHit hitInfo, float maxDistance) { hitInfo = default(RaycastHit); return false; }
        public static void IgnoreLayerCollision(int layer1, int layer2, bool ignore) { }
        public static void IgnoreCollision(Collider collider1, Collider collider2, bool ignore) { }
        public static void Simulate(float step) { }
    }

    public static class Physics2D
    {
        public static RaycastHit2D Raycast(Vector2 origin, Vector2 direction) { return default(RaycastHit2D); }
        public static RaycastHit2D Raycast(Vector2 origin, Vector2 direction, float distance) { return default(RaycastHit2D); }
        public static RaycastHit2D Raycast(Vector2 origin, Vector2 direction, float distance, int layerMask) { return default(RaycastHit2D); }
        public static RaycastHit2D[] RaycastAll(Vector2 origin, Vector2 direction) { return new RaycastHit2D[0]; }
        public static RaycastHit2D[] RaycastAll(Vector2 origin, Vector2 direction, float distance) { return new RaycastHit2D[0]; }
        public static RaycastHit2D[] RaycastAll(Vector2 origin, Vector2 direction, float distance, int layerMask) { return new RaycastHit2D[0]; }
        public static RaycastHit2D[] GetRayIntersectionAll(Ray ray) { return new RaycastHit2D[0]; }
        public static RaycastHit2D[] GetRayIntersectionAll(Ray ray, float distance) { return new RaycastHit2D[0]; }
        public static RaycastHit2D GetRayIntersection(Ray ray) { return default(RaycastHit2D); }
        public static Collider2D OverlapPoint(Vector2 point) { return null; }
        public static Collider2D[] OverlapPointAll(Vector2 point) { return new Collider2D[0]; }
        public static Collider2D OverlapCircle(Vector2 point, float radius) { return null; }
        public static Vector2 gravity { get; set; } = new Vector2(0f, -9.81f);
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

        public static string LayerToName(int layer)
        {
            if (layer >= 0 && layer < s_names.Length) return s_names[layer];
            lock (s_extra) return layer >= 8 && layer - 8 < s_extra.Count ? s_extra[layer - 8] : "";
        }

        public static int GetMask(params string[] layerNames)
        {
            int m = 0;
            foreach (var n in layerNames) { int l = NameToLayer(n); if (l >= 0) m |= 1 << l; }
            return m;
        }
    }

    public struct SortingLayer
    {
        static readonly List<string> s_names = new List<string> { "Default" };
        public int id { get; private set; }
        public string name { get { return IDToName(id); } }
        public int value { get { return id; } }
        public static SortingLayer[] layers { get { lock (s_names) return s_names.Select((n, i) => new SortingLayer { id = i }).ToArray(); } }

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
        public static int GetLayerValueFromID(int id) { return id; }
        public static int GetLayerValueFromName(string name) { return NameToID(name); }
        public static bool IsValid(int id) { lock (s_names) return id >= 0 && id < s_names.Count; }
    }

    public sealed class Light : Behaviour
    {
        public LightType type { get; set; } = LightType.Point;
        public Color color { get; set; } = Color.white;
        public float intensity { get; set; } = 1f;
        public float range { get; set; } = 10f;
        public float spotAngle { get; set; } = 30f;
        public LightShadows shadows { get; set; }
        public float shadowStrength { get; set; } = 1f;
        public int cullingMask { get; set; } = -1;
        public float bounceIntensity { get; set; } = 1f;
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
        public static void DrawMeshNow(Mesh mesh, Matrix4x4 matrix) { }
        public static void DrawTexture(Rect screenRect, Texture texture) { }
        public static void DrawTexture(Rect screenRect, Texture texture, Material mat) { }
        public static void SetRenderTarget(RenderTexture rt) { }
        public static void CopyTexture(Texture src, Texture dst) { }
        public static RenderTexture activeColorBuffer { get { return null; } }
    }

    public static class Gizmos
    {
        public static Color color { get; set; } = Color.white;
        public static Matrix4x4 matrix { get; set; } = Matrix4x4.identity;
        public static void DrawLine(Vector3 from, Vector3 to) { }
        public static void DrawWireCube(Vector3 center, Vector3 size) { }
        public static void DrawCube(Vector3 center, Vector3 size) { }
        public static void DrawWireSphere(Vector3 center, float radius) { }
        public static void DrawSphere(Vector3 center, float radius) { }
        public static void DrawRay(Vector3 from, Vector3 direction) { }
        public static void DrawRay(Ray r) { }
        public static void DrawIcon(Vector3 center, string name) { }
    }

    public static class ColorUtility
    {
        public static bool TryParseHtmlString(string htmlString, out Color color)
        {
            color = new Color(0f, 0f, 0f, 1f);
            if (string.IsNullOrEmpty(htmlString)) return false;
            var s = htmlString.Trim();
            if (!s.StartsWith("#"))
            {
                var named = typeof(Color).GetProperty(s.ToLowerInvariant());
                if (named != null && named.PropertyType == typeof(Color)) { color = (Color)named.GetValue(null); return true; }
                return false;
            }
            s = s.Substring(1);
            if (s.Length == 3 || s.Length == 4) s = string.Concat(s.Select(c => new string(c, 2)));
            if (s.Length != 6 && s.Length != 8) return false;
            if (!uint.TryParse(s, NumberStyles.HexNumber, CultureInfo.InvariantCulture, out var v)) return false;
            if (s.Length == 6) v = (v << 8) | 0xFF;
            color = new Color32((byte)(v >> 24), (byte)(v >> 16), (byte)(v >> 8), (byte)v);
            return true;
        }

        public static string ToHtmlStringRGB(Color color)
        {
            Color32 c = color;
            return string.Format("{0:X2}{1:X2}{2:X2}", c.r, c.g, c.b);
        }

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
        public AudioClipLoadType loadType { get { return AudioClipLoadType.DecompressOnLoad; } }
        public AudioDataLoadState loadState { get { return AudioDataLoadState.Loaded; } }
        public bool preloadAudioData { get { return true; } }
        public bool LoadAudioData() { return true; }
        public bool UnloadAudioData() { return true; }
        public bool GetData(float[] data, int offsetSamples) { Array.Clear(data, 0, data.Length); return true; }
        public bool SetData(float[] data, int offsetSamples) { return true; }

        public static AudioClip Create(string name, int lengthSamples, int channels, int frequency, bool stream)
        {
            return new AudioClip { name = name, samples = lengthSamples, channels = channels, frequency = frequency, length = frequency > 0 ? (float)lengthSamples / frequency : 0f };
        }
    }

    /// <summary>Plays nothing: a clip "plays" for its length in game time, then stops.</summary>
    public sealed class AudioSource : Behaviour
    {
        float m_startTime = -1f;
        public AudioClip clip { get; set; }
        public float volume { get; set; } = 1f;
        public float pitch { get; set; } = 1f;
        public bool loop { get; set; }
        public bool mute { get; set; }
        public bool playOnAwake { get; set; } = true;
        public float time { get { return isPlaying ? Time.time - m_startTime : 0f; } set { } }
        public int timeSamples { get; set; }
        public float spatialBlend { get; set; }
        public float panStereo { get; set; }
        public int priority { get; set; } = 128;
        public float minDistance { get; set; } = 1f;
        public float maxDistance { get; set; } = 500f;
        public AudioRolloffMode rolloffMode { get; set; }
        public bool ignoreListenerPause { get; set; }
        public bool ignoreListenerVolume { get; set; }
        public bool bypassEffects { get; set; }
        public float dopplerLevel { get; set; } = 1f;

        public bool isPlaying
        {
            get
            {
                if (m_startTime < 0f) return false;
                if (loop || clip == null) return loop;
                return Time.time - m_startTime < clip.length / Math.Max(Math.Abs(pitch), 0.01f);
            }
        }

        public void Play() { m_startTime = Time.time; }
        public void Play(ulong delay) { Play(); }
        public void PlayDelayed(float delay) { m_startTime = Time.time + delay; }
        public void PlayScheduled(double time) { Play(); }
        public void PlayOneShot(AudioClip clip) { }
        public void PlayOneShot(AudioClip clip, float volumeScale) { }
        public void Stop() { m_startTime = -1f; }
        public void Pause() { m_startTime = -1f; }
        public void UnPause() { }
        public void SetScheduledEndTime(double time) { }
        public void GetOutputData(float[] samples, int channel) { Array.Clear(samples, 0, samples.Length); }
        public void GetSpectrumData(float[] samples, int channel, FFTWindow window) { Array.Clear(samples, 0, samples.Length); }
        public static void PlayClipAtPoint(AudioClip clip, Vector3 position) { }
        public static void PlayClipAtPoint(AudioClip clip, Vector3 position, float volume) { }
    }

    public sealed class AudioListener : Behaviour
    {
        public static float volume { get; set; } = 1f;
        public static bool pause { get; set; }
        public static void GetOutputData(float[] samples, int channel) { Array.Clear(samples, 0, samples.Length); }
    }
}
