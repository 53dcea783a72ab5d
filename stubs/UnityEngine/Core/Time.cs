// Plain stand-in for the game engine, written for this project (draws nothing): Time, advanced by
// a fixed step each frame of EngineLoop.
using System;

namespace UnityEngine
{
    public static class Time
    {
        internal static long s_startTicks = DateTime.UtcNow.Ticks;
        static float s_time, s_unscaledTime, s_deltaTime, s_unscaledDeltaTime, s_levelLoadTime;
        static int s_frameCount;

        internal static void Advance(float step)
        {
            s_frameCount++;
            s_unscaledDeltaTime = step;
            s_deltaTime = Math.Min(step * timeScale, maximumDeltaTime);
            s_time += s_deltaTime;
            s_unscaledTime += step;
        }

        internal static void ResetTime()
        {
            s_startTicks = DateTime.UtcNow.Ticks;
            s_time = s_unscaledTime = s_deltaTime = s_unscaledDeltaTime = s_levelLoadTime = 0f;
            s_frameCount = 0;
            timeScale = 1f;
        }

        internal static void LevelLoaded() { s_levelLoadTime = s_time; }

        public static float time { get { return s_time; } }
        public static float deltaTime { get { return s_deltaTime; } }
        public static float unscaledTime { get { return s_unscaledTime; } }
        public static float unscaledDeltaTime { get { return s_unscaledDeltaTime; } }
        public static float maximumDeltaTime { get; set; } = 0.3333333f;
        public static float timeScale { get; set; } = 1f;
        public static int frameCount { get { return s_frameCount; } }
        // Real (wall-clock) seconds since the loop started: network time-outs measured with it stay real.
        public static float realtimeSinceStartup { get { return (float)realtimeSinceStartupAsDouble; } }
        public static double realtimeSinceStartupAsDouble { get { return (DateTime.UtcNow.Ticks - s_startTicks) / (double)TimeSpan.TicksPerSecond; } }
    }
}
