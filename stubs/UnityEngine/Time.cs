// Stands in for Unity's UnityEngine.Time: the real clock, scaled by timeScale, advanced once a frame.
using System.Diagnostics;
using UnityEngine.StandIn;

namespace UnityEngine
{
    public static class Time
    {
        static readonly Stopwatch clock = Stopwatch.StartNew();
        static float m_Time, m_Delta, m_UnscaledTime, m_UnscaledDelta;
        public static float realtimeSinceStartup => (float)clock.Elapsed.TotalSeconds;
        public static float timeScale { get; set; } = 1;
        /// <summary>
        /// This cap is a constant here, while Unity's Time.maximumDeltaTime is a settable property
        /// with this default.
        /// </summary>
        const float maximumDeltaTime = 1f / 3;
        public static float fixedDeltaTime { get; set; } = 0.02f;
        public static float fixedTime { get; internal set; }
        public static float time => Loop.inFixedUpdate ? fixedTime : m_Time;
        public static float deltaTime => Loop.inFixedUpdate ? fixedDeltaTime : m_Delta;
        public static float unscaledTime => m_UnscaledTime;
        public static float unscaledDeltaTime => m_UnscaledDelta;
        public static int frameCount { get; private set; }

        internal static void BeginFrame()
        {
            float now = realtimeSinceStartup;
            m_UnscaledDelta = frameCount == 0 ? 0 : System.Math.Min(now - m_UnscaledTime, maximumDeltaTime);
            m_UnscaledTime = now;
            m_Delta = m_UnscaledDelta * timeScale;
            m_Time += m_Delta;
            frameCount++;
        }
    }
}
