// Plain stand-in for the game engine, written for this project (draws nothing): Animator without
// clips. A trigger, a bool set or Play enters the state at once (its behaviours are called when the
// animator is evaluated, after the frame's coroutines); the state's normalizedTime is past 1
// (finished), so code that waits for an animation goes on. Which state a trigger/bool leads to and
// which StateMachineBehaviours sit on which state is what a controller asset holds: the stand-in
// reads it from an AnimatorControllerStandIn (stand-in-only API, set as runtimeAnimatorController
// or registered for a component type); without one, a trigger/bool/Play enters the state of that
// name and no behaviour is called. Legacy Animation, AnimationCurve, Keyframe and Gradient are plain data.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public enum AnimatorControllerParameterType { Float = 1, Int = 3, Bool = 4, Trigger = 9 }
    public enum WrapMode { Once = 1, Loop = 2, PingPong = 4, Default = 0, ClampForever = 8, Clamp = 1 }
    public enum PlayMode { StopSameLayer = 0, StopAll = 4 }
    public enum QueueMode { CompleteOthers = 0, PlayNow = 2 }

    public struct AnimatorStateInfo
    {
        internal string m_name;
        internal int m_hash;
        internal string m_tag;
        /// <summary>
        /// nameHash gives the same hash as shortNameHash, the hash of the short state name. In
        /// Unity, nameHash is the hash of the full path including the layer name, such as "Base
        /// Layer.Run".
        /// </summary>
        public int shortNameHash { get { return m_hash; } }
        public int nameHash { get { return m_hash; } }
        // Past 1: the clip has played to its end (a state that stays counts on past 1, as in the engine).
        public float normalizedTime { get { return 1.01f; } }
        /// <summary>
        /// length, speed and loop are fixed at 0, 1 and false, where Unity reports the current
        /// state's clip length, speed and looping.
        /// </summary>
        public float length { get { return 0f; } }
        public float speed { get { return 1f; } }
        public bool loop { get { return false; } }

        public bool IsName(string name)
        {
            if (m_name == null) return false;
            return name == m_name || name.EndsWith("." + m_name, StringComparison.Ordinal) || Animator.StringToHash(name) == m_hash;
        }
    }

    public struct AnimatorClipInfo
    {
        /// <summary>
        /// No clip is ever reported: clip is null and weight is 0, where Unity gives the playing
        /// clip and its blend weight.
        /// </summary>
        public AnimationClip clip { get { return null; } }
        public float weight { get { return 0f; } }
    }

    public class AnimatorControllerParameter
    {
        public string name { get; set; }
        public int nameHash { get { return Animator.StringToHash(name); } }
        public AnimatorControllerParameterType type { get; set; }
    }

    public class RuntimeAnimatorController : Object
    {
        public RuntimeAnimatorController() { RegisterOther(); }
    }

    /// <summary>Stand-in only: what an animator controller asset holds, as far as the stand-in needs it:
    /// the state each trigger/bool value leads to, the entry state, the behaviours and animation events of each state.</summary>
    public class AnimatorControllerStandIn : RuntimeAnimatorController
    {
        static readonly Dictionary<Type, AnimatorControllerStandIn> s_byComponent = new Dictionary<Type, AnimatorControllerStandIn>();

        internal readonly Dictionary<string, List<Type>> m_stateBehaviours = new Dictionary<string, List<Type>>();
        internal readonly Dictionary<(string, object), string> m_transitions = new Dictionary<(string, object), string>();
        internal string m_entry;
        internal readonly Dictionary<string, List<string>> m_stateEvents = new Dictionary<string, List<string>>();

        /// <summary>An animation event of the state's clip: entering the state sends the message to the animator's object.</summary>
        public AnimatorControllerStandIn Event(string state, string function)
        {
            if (!m_stateEvents.TryGetValue(state, out var list)) m_stateEvents[state] = list = new List<string>();
            list.Add(function);
            return this;
        }

        /// <summary>Puts behaviours of these types on the state.</summary>
        public AnimatorControllerStandIn State(string state, params Type[] behaviours)
        {
            if (!m_stateBehaviours.TryGetValue(state, out var list)) m_stateBehaviours[state] = list = new List<Type>();
            list.AddRange(behaviours);
            return this;
        }

        /// <summary>SetBool(parameter, value) enters the state.</summary>
        public AnimatorControllerStandIn Bool(string parameter, bool value, string state) { m_transitions[(parameter, value)] = state; return this; }

        /// <summary>SetTrigger(trigger) enters the state (only from the state <paramref name="from"/> when it is given).</summary>
        public AnimatorControllerStandIn Trigger(string trigger, string state, string from = null) { m_transitions[(from == null ? trigger : from + "/" + trigger, "trigger")] = state; return this; }

        /// <summary>The state entered when the animator starts.</summary>
        public AnimatorControllerStandIn Entry(string state) { m_entry = state; return this; }

        /// <summary>Animators without a controller, on objects holding a component of this type, use this controller.</summary>
        public static void RegisterFor(Type componentType, AnimatorControllerStandIn controller)
        {
            lock (s_byComponent) s_byComponent[componentType] = controller;
        }

        internal static AnimatorControllerStandIn For(GameObject go)
        {
            if (go == null) return null;
            // The most derived registered type wins (a menu subclass's controller over its base's).
            Type found = null;
            lock (s_byComponent)
            {
                foreach (var pair in s_byComponent)
                    foreach (var c in go.m_components)
                        if (!IsNull(c) && pair.Key.IsInstanceOfType(c) && (found == null || found.IsAssignableFrom(pair.Key))) found = pair.Key;
                return found == null ? null : s_byComponent[found];
            }
        }

        internal static void Clear() { lock (s_byComponent) s_byComponent.Clear(); }
    }

    public sealed class AnimationClip : Object
    {
        public AnimationClip() { RegisterOther(); }
        public float length { get; set; }
        public WrapMode wrapMode { get; set; }
        public bool legacy { get; set; }
        /// <summary>
        /// empty is always true, where Unity reports whether the clip holds no curves.
        /// </summary>
        public bool empty { get { return true; } }
        public Bounds localBounds { get; set; }
        public AnimationEvent[] events { get; set; } = new AnimationEvent[0];
        public void AddEvent(AnimationEvent evt) { events = events.Concat(new[] { evt }).ToArray(); }
    }

    public sealed class AnimationEvent
    {
        public float time { get; set; }
    }

    public abstract class StateMachineBehaviour : ScriptableObject
    {
        public virtual void OnStateEnter(Animator animator, AnimatorStateInfo stateInfo, int layerIndex) { }
        public virtual void OnStateUpdate(Animator animator, AnimatorStateInfo stateInfo, int layerIndex) { }
        public virtual void OnStateExit(Animator animator, AnimatorStateInfo stateInfo, int layerIndex) { }
        public virtual void OnStateMove(Animator animator, AnimatorStateInfo stateInfo, int layerIndex) { }
        public virtual void OnStateIK(Animator animator, AnimatorStateInfo stateInfo, int layerIndex) { }
    }

    public class Animator : Behaviour
    {
        static readonly Dictionary<int, string> s_names = new Dictionary<int, string>();

        readonly Dictionary<string, object> m_params = new Dictionary<string, object>();
        // The behaviours made for this animator, per state of its controller.
        readonly Dictionary<string, List<StateMachineBehaviour>> m_behaviours = new Dictionary<string, List<StateMachineBehaviour>>();
        bool m_entered;
        readonly Dictionary<int, AnimatorStateInfo> m_layers = new Dictionary<int, AnimatorStateInfo>();
        // The behaviours' OnStateExit/OnStateEnter of states entered since the last evaluation (as in the
        // engine, they run when the animator is evaluated in the frame, not inside SetBool/SetTrigger/Play).
        readonly List<Action> m_pendingCallbacks = new List<Action>();
        readonly Dictionary<int, float> m_weights = new Dictionary<int, float>();

        public RuntimeAnimatorController runtimeAnimatorController { get; set; }
        public Avatar avatar { get; set; }
        public float speed { get; set; } = 1f;
        /// <summary>
        /// isInitialized is always true and deltaPosition is always zero, where Unity reports
        /// whether the animator has been initialized and the root-motion movement of the last
        /// evaluated frame.
        /// </summary>
        public bool isInitialized { get { return true; } }
        public bool isHuman { get { return false; } }
        public Vector3 deltaPosition { get { return Vector3.zero; } }

        /// <summary>
        /// Lists only the parameters set so far, with each type taken from the stored value; a
        /// reset trigger drops out. Unity lists every parameter the controller defines, whether set
        /// or not.
        /// </summary>
        public AnimatorControllerParameter[] parameters
        {
            get
            {
                return m_params.Select(p => new AnimatorControllerParameter
                {
                    name = p.Key,
                    type = p.Value is bool ? AnimatorControllerParameterType.Bool : p.Value is int ? AnimatorControllerParameterType.Int : p.Value is float ? AnimatorControllerParameterType.Float : AnimatorControllerParameterType.Trigger
                }).ToArray();
            }
        }

        public static int StringToHash(string name)
        {
            uint crc = 0xFFFFFFFF;
            foreach (var b in System.Text.Encoding.UTF8.GetBytes(name ?? ""))
            {
                crc ^= b;
                for (int k = 0; k < 8; k++) crc = (crc & 1) != 0 ? 0xEDB88320 ^ (crc >> 1) : crc >> 1;
            }
            int h = (int)(crc ^ 0xFFFFFFFF);
            // Each hashed name is remembered, because the int-hash overloads map back to a name
            // through NameOf. A hash never made by StringToHash gives its decimal digits as the
            // name, so it is treated as a state or parameter named by those digits.
            lock (s_names) s_names[h] = name;
            return h;
        }

        static string NameOf(int hash) { lock (s_names) return s_names.TryGetValue(hash, out var n) ? n : hash.ToString(); }

        static string Short(string stateName)
        {
            int dot = stateName.LastIndexOf('.');
            return dot >= 0 ? stateName.Substring(dot + 1) : stateName;
        }

        // ---- states ----
        AnimatorControllerStandIn Controller
        {
            get { return runtimeAnimatorController as AnimatorControllerStandIn ?? AnimatorControllerStandIn.For(m_gameObject); }
        }

        List<StateMachineBehaviour> BehavioursOf(string state)
        {
            if (state == null) return new List<StateMachineBehaviour>();
            if (!m_behaviours.TryGetValue(state, out var list))
            {
                list = new List<StateMachineBehaviour>();
                var c = Controller;
                if (c != null && c.m_stateBehaviours.TryGetValue(state, out var types))
                    foreach (var t in types) list.Add((StateMachineBehaviour)ScriptableObject.CreateInstance(t));
                m_behaviours[state] = list;
            }
            return list;
        }

        IEnumerable<StateMachineBehaviour> AllBehaviours()
        {
            var c = Controller;
            if (c != null) foreach (var st in c.m_stateBehaviours.Keys) BehavioursOf(st);
            return m_behaviours.Values.SelectMany(x => x);
        }

        void EnterEntryState()
        {
            if (m_entered) return;
            m_entered = true;
            var c = Controller;
            if (c != null && c.m_entry != null && !m_layers.ContainsKey(0)) Enter(c.m_entry, 0);
        }

        void Transition(string parameter, object value)
        {
            var c = Controller;
            if (c == null) { Enter(parameter, 0); return; }
            m_layers.TryGetValue(0, out var current);
            if (c.m_transitions.TryGetValue((current.m_name + "/" + parameter, value), out var state) || c.m_transitions.TryGetValue((parameter, value), out state)) Enter(state, 0);
        }

        void Enter(string stateName, int layer)
        {
            if (layer < 0) layer = 0;
            m_entered = true;
            var name = Short(stateName ?? "");
            m_layers.TryGetValue(layer, out var old);
            var info = new AnimatorStateInfo { m_name = name, m_hash = StringToHash(name), m_tag = name };
            m_layers[layer] = info;
            if (!isActiveAndEnabledForStates) return;
            if (old.m_name != null)
                foreach (var b in BehavioursOf(old.m_name).ToArray())
                    m_pendingCallbacks.Add(() => { if (!Object.IsNull(b)) b.OnStateExit(this, old, layer); });
            foreach (var b in BehavioursOf(name).ToArray())
                m_pendingCallbacks.Add(() => { if (!Object.IsNull(b)) b.OnStateEnter(this, info, layer); });
            var c = Controller;
            if (c != null && c.m_stateEvents.TryGetValue(name, out var events))
                foreach (var fn in events) m_pendingCallbacks.Add(() => m_gameObject.SendMessage(fn, SendMessageOptions.DontRequireReceiver));
        }

        bool isActiveAndEnabledForStates { get { return m_gameObject != null && !m_gameObject.m_isAsset && m_gameObject.activeInHierarchy && enabled; } }

        void Guard(Action a)
        {
            try { a(); } catch (Exception ex) { Debug.LogException(ex, this); }
        }

        internal void TickBehaviours()
        {
            if (!isActiveAndEnabledForStates) return;
            EnterEntryState();
            // The object's scripts start before its animator's states and animation events reach them.
            if (m_pendingCallbacks.Count > 0) LifeCycle.RunStarts(m_gameObject.m_components.OfType<MonoBehaviour>());
            while (m_pendingCallbacks.Count > 0)
            {
                var callback = m_pendingCallbacks[0];
                m_pendingCallbacks.RemoveAt(0);
                Guard(callback);
            }
            foreach (var pair in m_layers.ToArray())
                foreach (var b in BehavioursOf(pair.Value.m_name).ToArray())
                    if (!Object.IsNull(b)) Guard(() => b.OnStateUpdate(this, pair.Value, pair.Key));
        }

        internal static void TickAll()
        {
            foreach (Animator a in Object.FindObjects(typeof(Animator), false).ToArray()) a.TickBehaviours();
        }

        public void Play(string stateName) { Enter(stateName, 0); }
        public void Play(string stateName, int layer) { Enter(stateName, layer); }
        public void Play(string stateName, int layer, float normalizedTime) { Enter(stateName, layer); }
        public void Play(int stateNameHash) { Enter(NameOf(stateNameHash), 0); }
        public void Play(int stateNameHash, int layer) { Enter(NameOf(stateNameHash), layer); }
        public void Play(int stateNameHash, int layer, float normalizedTime) { Enter(NameOf(stateNameHash), layer); }
        /// <summary>
        /// CrossFade and CrossFadeInFixedTime switch state at once and ignore the durations and
        /// offsets. In Unity they blend over the given time, and IsInTransition is true during the
        /// blend.
        /// </summary>
        public void CrossFade(string stateName, float normalizedTransitionDuration) { Enter(stateName, 0); }
        public void CrossFade(string stateName, float normalizedTransitionDuration, int layer) { Enter(stateName, layer); }
        public void CrossFade(string stateName, float normalizedTransitionDuration, int layer, float normalizedTimeOffset) { Enter(stateName, layer); }
        public void CrossFade(int stateHashName, float normalizedTransitionDuration, int layer = -1, float normalizedTimeOffset = 0f) { Enter(NameOf(stateHashName), layer); }
        public void CrossFadeInFixedTime(string stateName, float fixedTransitionDuration, int layer = -1, float fixedTimeOffset = 0f) { Enter(stateName, layer); }
        public void CrossFadeInFixedTime(int stateHashName, float fixedTransitionDuration, int layer = -1, float fixedTimeOffset = 0f) { Enter(NameOf(stateHashName), layer); }

        /// <summary>
        /// Always true, where Unity checks that the layer holds a state with that hash.
        /// </summary>
        public bool HasState(int layerIndex, int stateID) { return true; }

        public AnimatorStateInfo GetCurrentAnimatorStateInfo(int layerIndex)
        {
            m_layers.TryGetValue(layerIndex, out var info);
            return info;
        }
        public bool IsInTransition(int layerIndex) { return false; }
        public AnimatorClipInfo[] GetCurrentAnimatorClipInfo(int layerIndex) { return new AnimatorClipInfo[0]; }
        public void GetCurrentAnimatorClipInfo(int layerIndex, List<AnimatorClipInfo> clips) { clips.Clear(); }

        // ---- parameters ----
        public void SetTrigger(string name) { m_params[name] = "trigger"; Transition(name, "trigger"); }
        public void SetTrigger(int id) { SetTrigger(NameOf(id)); }
        public void ResetTrigger(string name) { m_params.Remove(name); }
        public void ResetTrigger(int id) { ResetTrigger(NameOf(id)); }

        public void SetBool(string name, bool value)
        {
            bool changed = !(m_params.TryGetValue(name, out var v) && v is bool b && b == value);
            m_params[name] = value;
            if (changed) Transition(name, value);
        }

        public void SetBool(int id, bool value) { SetBool(NameOf(id), value); }
        public bool GetBool(string name) { return m_params.TryGetValue(name, out var v) && v is bool b && b; }
        public bool GetBool(int id) { return GetBool(NameOf(id)); }
        public void SetFloat(string name, float value) { m_params[name] = value; }
        /// <summary>
        /// dampTime and deltaTime are ignored: the value is set at once, where Unity moves it
        /// toward the target over the damp time. No float or int parameter ever causes a transition
        /// here.
        /// </summary>
        public void SetFloat(string name, float value, float dampTime, float deltaTime) { m_params[name] = value; }
        public void SetFloat(int id, float value) { SetFloat(NameOf(id), value); }
        public void SetFloat(int id, float value, float dampTime, float deltaTime) { SetFloat(NameOf(id), value); }
        public float GetFloat(string name) { return m_params.TryGetValue(name, out var v) && v is float f ? f : 0f; }
        public float GetFloat(int id) { return GetFloat(NameOf(id)); }
        public void SetInteger(string name, int value) { m_params[name] = value; }
        public void SetInteger(int id, int value) { SetInteger(NameOf(id), value); }
        public int GetInteger(string name) { return m_params.TryGetValue(name, out var v) && v is int i ? i : 0; }
        public int GetInteger(int id) { return GetInteger(NameOf(id)); }
        /// <summary>
        /// Runs the pending state callbacks and OnStateUpdate without moving time forward, where
        /// Unity advances the animator by deltaTime.
        /// </summary>
        public void Update(float deltaTime) { TickBehaviours(); }
    }

    public class Avatar : Object { public bool isValid { get { return false; } } public bool isHuman { get { return false; } } }

    public sealed class AnimationState : TrackedReference
    {
        public bool enabled { get; set; }
        public float weight { get; set; }
        public WrapMode wrapMode { get; set; }
        public float time { get; set; }
        public float normalizedTime { get; set; }
        public float speed { get; set; } = 1f;
        public float length { get { return clip != null ? clip.length : 0f; } }
        public int layer { get; set; }
        public AnimationClip clip { get; internal set; }
        public string name { get; set; }
    }

    public class TrackedReference { }

    /// <summary>Legacy animation component: clips are not played; Play returns at once and isPlaying is false.</summary>
    public sealed class Animation : Behaviour, System.Collections.IEnumerable
    {
        readonly Dictionary<string, AnimationState> m_states = new Dictionary<string, AnimationState>();

        public AnimationClip clip { get; set; }
        public WrapMode wrapMode { get; set; }
        public bool isPlaying { get { return false; } }
        public Bounds localBounds { get; set; }

        public AnimationState this[string name]
        {
            get
            {
                if (!m_states.TryGetValue(name, out var s)) return null;
                return s;
            }
        }

        public bool Play() { return true; }
        public bool Play(PlayMode mode) { return true; }
        public bool Play(string animation) { return m_states.ContainsKey(animation) || clip != null; }
        public bool Play(string animation, PlayMode mode) { return Play(animation); }
        public void CrossFade(string animation) { }
        public void CrossFade(string animation, float fadeLength) { }
        public void CrossFade(string animation, float fadeLength, PlayMode mode) { }
        public AnimationState PlayQueued(string animation) { return this[animation]; }
        public AnimationState PlayQueued(string animation, QueueMode queue) { return this[animation]; }
        public void Blend(string animation) { }
        public void Blend(string animation, float targetWeight) { }
        public void Blend(string animation, float targetWeight, float fadeLength) { }
        public void Stop() { }
        public void Stop(string name) { }
        public void Rewind() { }
        public void Rewind(string name) { }
        public void Sample() { }
        public bool IsPlaying(string name) { return false; }

        public void AddClip(AnimationClip clip, string newName)
        {
            if (clip == null) return;
            m_states[newName] = new AnimationState { clip = clip, name = newName };
        }

        public void AddClip(AnimationClip clip, string newName, int firstFrame, int lastFrame) { AddClip(clip, newName); }
        public void AddClip(AnimationClip clip, string newName, int firstFrame, int lastFrame, bool addLoopFrame) { AddClip(clip, newName); }
        public void RemoveClip(AnimationClip clip) { foreach (var k in m_states.Where(p => p.Value.clip == clip).Select(p => p.Key).ToList()) m_states.Remove(k); }
        public void RemoveClip(string clipName) { m_states.Remove(clipName); }
        public System.Collections.IEnumerator GetEnumerator() { return m_states.Values.ToList().GetEnumerator(); }
    }

    public enum WeightedMode { None, In, Out, Both }

    [Serializable]
    public struct Keyframe
    {
        public float time;
        public float value;
        public float inTangent;
        public float outTangent;
        public float inWeight;
        public float outWeight;
        public WeightedMode weightedMode;
        public int tangentMode;

        public Keyframe(float time, float value) : this(time, value, 0f, 0f) { }

        public Keyframe(float time, float value, float inTangent, float outTangent)
        {
            this.time = time; this.value = value; this.inTangent = inTangent; this.outTangent = outTangent;
            inWeight = outWeight = 0f; weightedMode = WeightedMode.None; tangentMode = 0;
        }
    }

    /// <summary>A curve of keys evaluated with cubic Hermite segments (real math).</summary>
    [Serializable]
    public class AnimationCurve
    {
        [SerializeField] List<Keyframe> m_keys = new List<Keyframe>();

        public AnimationCurve() { }
        public AnimationCurve(params Keyframe[] keys) { this.keys = keys; }

        public Keyframe[] keys
        {
            get { return m_keys.ToArray(); }
            set { m_keys = (value ?? new Keyframe[0]).OrderBy(k => k.time).ToList(); }
        }

        public int length { get { return m_keys.Count; } }
        public Keyframe this[int index] { get { return m_keys[index]; } }
        public WrapMode preWrapMode { get; set; } = WrapMode.ClampForever;
        public WrapMode postWrapMode { get; set; } = WrapMode.ClampForever;

        public int AddKey(float time, float value) { return AddKey(new Keyframe(time, value)); }

        public int AddKey(Keyframe key)
        {
            if (m_keys.Any(k => k.time == key.time)) return -1;
            m_keys.Add(key);
            m_keys = m_keys.OrderBy(k => k.time).ToList();
            return m_keys.IndexOf(key);
        }

        public float Evaluate(float time)
        {
            int n = m_keys.Count;
            if (n == 0) return 0f;
            if (n == 1) return m_keys[0].value;
            float start = m_keys[0].time, end = m_keys[n - 1].time, len = end - start;
            if (len > 0f)
            {
                // Only Loop is honoured before the first key, and only Loop or PingPong after the
                // last; every other mode clamps. Unity also ping-pongs before the first key. Key
                // weights (inWeight, outWeight, weightedMode) are ignored, where Unity bends
                // weighted segments by them.
                if (time < start && (preWrapMode == WrapMode.Loop)) time = start + Mathf.Repeat(time - start, len);
                else if (time > end && (postWrapMode == WrapMode.Loop)) time = start + Mathf.Repeat(time - start, len);
                else if (time > end && postWrapMode == WrapMode.PingPong) time = start + Mathf.PingPong(time - start, len);
            }
            if (time <= start) return m_keys[0].value;
            if (time >= end) return m_keys[n - 1].value;
            int i = 0;
            while (i < n - 2 && time > m_keys[i + 1].time) i++;
            var a = m_keys[i]; var b = m_keys[i + 1];
            float dt = b.time - a.time;
            if (dt <= 0f) return b.value;
            if (float.IsInfinity(a.outTangent) || float.IsInfinity(b.inTangent)) return a.value;
            float t = (time - a.time) / dt, t2 = t * t, t3 = t2 * t;
            return (2f * t3 - 3f * t2 + 1f) * a.value + (t3 - 2f * t2 + t) * dt * a.outTangent
                 + (-2f * t3 + 3f * t2) * b.value + (t3 - t2) * dt * b.inTangent;
        }

        public static AnimationCurve Linear(float timeStart, float valueStart, float timeEnd, float valueEnd)
        {
            float tangent = timeEnd == timeStart ? 0f : (valueEnd - valueStart) / (timeEnd - timeStart);
            return new AnimationCurve(new Keyframe(timeStart, valueStart, 0f, tangent), new Keyframe(timeEnd, valueEnd, tangent, 0f));
        }

        public static AnimationCurve EaseInOut(float timeStart, float valueStart, float timeEnd, float valueEnd)
        {
            return new AnimationCurve(new Keyframe(timeStart, valueStart, 0f, 0f), new Keyframe(timeEnd, valueEnd, 0f, 0f));
        }

        public static AnimationCurve Constant(float timeStart, float timeEnd, float value)
        {
            return new AnimationCurve(new Keyframe(timeStart, value, 0f, 0f), new Keyframe(timeEnd, value, 0f, 0f));
        }
    }

    public enum GradientMode { Blend, Fixed }

    [Serializable]
    public struct GradientColorKey
    {
        public Color color;
        public float time;
        public GradientColorKey(Color col, float time) { color = col; this.time = time; }
    }

    [Serializable]
    public struct GradientAlphaKey
    {
        public float alpha;
        public float time;
        public GradientAlphaKey(float alpha, float time) { this.alpha = alpha; this.time = time; }
    }

    [Serializable]
    public class Gradient
    {
        [SerializeField] GradientColorKey[] m_colorKeys = { new GradientColorKey(Color.white, 0f), new GradientColorKey(Color.white, 1f) };
        [SerializeField] GradientAlphaKey[] m_alphaKeys = { new GradientAlphaKey(1f, 0f), new GradientAlphaKey(1f, 1f) };
        public GradientMode mode { get; set; }

        public Color Evaluate(float time)
        {
            var c = Sample(m_colorKeys.Select(k => (k.time, (Vector4)k.color)).ToArray(), time);
            var a = Sample(m_alphaKeys.Select(k => (k.time, new Vector4(k.alpha, 0f, 0f, 0f))).ToArray(), time);
            return new Color(c.x, c.y, c.z, a.x);
        }

        Vector4 Sample((float t, Vector4 v)[] keys, float time)
        {
            if (keys.Length == 0) return Vector4.one;
            if (time <= keys[0].t) return keys[0].v;
            for (int i = 0; i < keys.Length - 1; i++)
                if (time <= keys[i + 1].t)
                {
                    if (mode == GradientMode.Fixed) return keys[i + 1].v;
                    float f = Mathf.InverseLerp(keys[i].t, keys[i + 1].t, time);
                    return Vector4.Lerp(keys[i].v, keys[i + 1].v, f);
                }
            return keys[keys.Length - 1].v;
        }
    }
}
