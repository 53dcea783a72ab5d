// Plain stand-in for the game engine, written for this project (draws nothing): the frame loop.
// Stand-in-only API (not in the real engine): the start program and the tests drive frames with
// EngineLoop.Step() / Run(n) / RunUntil(cond, maxFrames) and clear everything with Reset().
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class EngineLoop
    {
        /// <summary>Seconds of game time one frame advances (Time.deltaTime at timeScale 1).</summary>
        public static float FrameStep = 1f / 30f;

        /// <summary>Set by Application.Quit: Run/RunUntil stop.</summary>
        public static bool QuitRequested { get; internal set; }

        /// <summary>Raised at the start of every frame, before Start/Update (e.g. to feed host input).</summary>
        public static event Action BeforeFrame;

        /// <summary>Raised at the end of every frame, after LateUpdate and end-of-frame coroutines.</summary>
        public static event Action AfterFrame;

        /// <summary>Raised by Reset, so other stand-ins can drop their state.</summary>
        public static event Action Resetting;

        static int s_mainThread = System.Threading.Thread.CurrentThread.ManagedThreadId;

        /// <summary>True on the thread that runs the frames (the first to call Step).</summary>
        public static bool IsMainThread { get { return System.Threading.Thread.CurrentThread.ManagedThreadId == s_mainThread; } }

        internal static bool s_inFrame;
        internal static bool s_pastEndOfFrame;
        static bool s_started;
        static readonly ConcurrentQueue<Action> s_posted = new ConcurrentQueue<Action>();
        static readonly List<(Object obj, float due)> s_destroyQueue = new List<(Object, float)>();
        static readonly List<AsyncOperation> s_operations = new List<AsyncOperation>();

        /// <summary>Runs an action on the loop's thread at the start of the next frame (thread-safe).</summary>
        public static void Post(Action action) { s_posted.Enqueue(action); }

        internal static void ScheduleDestroy(Object obj, float delay)
        {
            if (obj.m_destroyPending && delay <= 0f)
            {
                for (int i = 0; i < s_destroyQueue.Count; i++)
                    if (ReferenceEquals(s_destroyQueue[i].obj, obj)) s_destroyQueue[i] = (obj, Math.Min(s_destroyQueue[i].due, Time.time));
                return;
            }
            obj.m_destroyPending = true;
            s_destroyQueue.Add((obj, Time.time + Math.Max(0f, delay)));
        }

        internal static void Track(AsyncOperation op)
        {
            lock (s_operations) s_operations.Add(op);
        }

        /// <summary>Runs one frame.</summary>
        public static void Step()
        {
            if (s_inFrame) throw new InvalidOperationException("EngineLoop.Step called from inside a frame");
            s_inFrame = true;
            s_pastEndOfFrame = false;
            try
            {
                if (!s_started)
                {
                    s_started = true;
                    s_mainThread = System.Threading.Thread.CurrentThread.ManagedThreadId;
                    RunInitializeMethods(RuntimeInitializeLoadType.BeforeSceneLoad);
                    RunInitializeMethods(RuntimeInitializeLoadType.AfterSceneLoad);
                }
                Time.Advance(FrameStep);
                Guard(() => BeforeFrame?.Invoke());
                while (s_posted.TryDequeue(out var a)) Guard(a);
                LifeCycle.RunStarts();
                LifeCycle.RunMessage("FixedUpdate");
                LifeCycle.RunMessage("Update");
                Invoker.Tick();
                Guard(() => ParticleSystem.TickAll(Time.deltaTime, Time.unscaledDeltaTime));
                Coroutines.Tick(false);
                FinishOperations();
                Guard(Animator.TickAll);
                LifeCycle.RunMessage("LateUpdate");
                RunGUI();
                s_pastEndOfFrame = true;
                Coroutines.Tick(true);
                Guard(() => AfterFrame?.Invoke());
                ProcessDestroyQueue();
                LifeCycle.Compact();
            }
            finally
            {
                s_inFrame = false;
            }
        }

        // The immediate-mode GUI: OnGUI once a frame for each key or click event of the frame, else once to repaint.
        static void RunGUI()
        {
            var events = Input.NextFrame();
            GUI.BeginFrame();
            foreach (var e in events.Count == 0 ? new List<Event> { new Event { type = EventType.Repaint } } : events.ToList())
            {
                Event.current = e;
                LifeCycle.RunMessage("OnGUI", GUI.BeginPass);
            }
            GUI.EndFrame();
            Event.current = null;
        }

        static void Guard(Action a)
        {
            try { a(); }
            catch (Exception ex) { Debug.LogException(ex); }
        }

        static void FinishOperations()
        {
            AsyncOperation[] ops;
            lock (s_operations) ops = s_operations.ToArray();
            foreach (var op in ops)
            {
                if (!op.isDone) continue;
                lock (s_operations) s_operations.Remove(op);
                Guard(op.FireCompleted);
            }
        }

        static void ProcessDestroyQueue()
        {
            var now = Time.time;
            var due = s_destroyQueue.Where(e => e.due <= now).ToList();
            s_destroyQueue.RemoveAll(e => e.due <= now);
            foreach (var e in due)
            {
                if (e.obj.m_destroyed) continue;
                Guard(e.obj.DestroyNow);
            }
        }

        /// <summary>Runs n frames (fewer if Application.Quit is called).</summary>
        public static void Run(int frames)
        {
            for (int i = 0; i < frames && !QuitRequested; i++) Step();
        }

        /// <summary>Runs frames until cond() is true (checked before each frame), Application.Quit, or
        /// maxFrames frames; returns whether cond() became true.</summary>
        public static bool RunUntil(Func<bool> cond, int maxFrames = 10000)
        {
            for (int i = 0; i < maxFrames; i++)
            {
                if (cond()) return true;
                if (QuitRequested) return false;
                Step();
            }
            return cond();
        }

        /// <summary>Runs frames until cond() is true or the wall-clock timeout passes (for network waits).</summary>
        public static bool RunUntil(Func<bool> cond, TimeSpan timeout)
        {
            var end = DateTime.UtcNow + timeout;
            while (DateTime.UtcNow < end)
            {
                if (cond()) return true;
                if (QuitRequested) return false;
                Step();
                System.Threading.Thread.Sleep(1);
            }
            return cond();
        }

        /// <summary>Destroys every scene object, stops coroutines and clears time and caches (for tests).</summary>
        public static void Reset()
        {
            foreach (var go in GameObject.s_scene.ToArray())
                if (!go.m_destroyed && go.transform.m_parent == null)
                {
                    try { go.DestroyNow(); } catch (Exception ex) { Debug.LogException(ex); }
                }
            GameObject.s_scene.Clear();
            LifeCycle.s_behaviours.Clear();
            Coroutines.Clear();
            Invoker.Clear();
            s_destroyQueue.Clear();
            lock (s_operations) s_operations.Clear();
            while (s_posted.TryDequeue(out _)) { }
            Time.ResetTime();
            QuitRequested = false;
            s_started = false;
            Application.ResetRunFolder();
            PlayerPrefs.Reload();
            Guard(() => Resetting?.Invoke());
        }

        static void RunInitializeMethods(RuntimeInitializeLoadType when)
        {
            var asms = new HashSet<Assembly>(AppDomain.CurrentDomain.GetAssemblies());
            var entry = Assembly.GetEntryAssembly();
            if (entry != null)
                foreach (var n in entry.GetReferencedAssemblies())
                {
                    try { asms.Add(Assembly.Load(n)); } catch { }
                }
            string self = typeof(EngineLoop).Assembly.GetName().Name;
            foreach (var asm in asms)
            {
                if (asm.IsDynamic || !asm.GetReferencedAssemblies().Any(r => r.Name == self)) continue;
                Type[] types;
                try { types = asm.GetTypes(); } catch (ReflectionTypeLoadException ex) { types = ex.Types.Where(t => t != null).ToArray(); }
                foreach (var t in types)
                    foreach (var m in t.GetMethods(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    {
                        var a = m.GetCustomAttribute<RuntimeInitializeOnLoadMethodAttribute>();
                        if (a == null || a.loadType != when || m.GetParameters().Length != 0) continue;
                        try { m.Invoke(null, null); }
                        catch (TargetInvocationException ex) { Debug.LogException(ex.InnerException ?? ex); }
                    }
            }
        }
    }
}
