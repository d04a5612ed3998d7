// Stands in for Unity's UnityEngine.Application, Screen and SystemInfo: paths and version come from
// the host's settings (StandIn/Player.cs); the device is this machine, headless.
using System;
using System.Security.Cryptography;
using System.Text;
using UnityEngine.StandIn;

namespace UnityEngine
{
    public enum NetworkReachability { NotReachable, ReachableViaCarrierDataNetwork, ReachableViaLocalAreaNetwork }

    public static class Application
    {
        public static string version => Player.Version;
        public static string dataPath => Player.DataPath;
        public static string streamingAssetsPath => Player.StreamingAssetsPath;
        public static string persistentDataPath => Player.PersistentDataPath;
        public static bool isPlaying => true;
        public static int targetFrameRate { get; set; } = -1;
        public static NetworkReachability internetReachability => Player.Reachability;
        /// <summary>
        /// Only adds the URL to Player.OpenedUrls, where Unity's OpenURL opens it in the system
        /// browser.
        /// </summary>
        public static void OpenURL(string url) => Player.OpenedUrls.Add(url);
        /// <summary>
        /// Only sets Player.QuitRequested, where Unity's Quit closes the running player.
        /// </summary>
        public static void Quit() => Player.QuitRequested = true;
    }

    public static class SleepTimeout { public const int NeverSleep = -1, SystemSetting = -2; }

    public static class Screen
    {
        /// <summary>
        /// Starts at 1366 by 768 and changes only through SetResolution, not with any real display
        /// as in Unity.
        /// </summary>
        public static int width { get; private set; } = 1366;
        public static int height { get; private set; } = 768;
        public static int sleepTimeout { get; set; } = SleepTimeout.SystemSetting;
        public static Rect safeArea => new Rect(0, 0, width, height);
        public static void SetResolution(int w, int h, bool fullscreen) { width = w; height = h; }
    }

    public static class SystemInfo
    {
        // A stable id of this machine, as Unity derives one from the hardware.
        public static string deviceUniqueIdentifier
        {
            get
            {
                string seed = Environment.MachineName;
                try { seed = System.IO.File.ReadAllText("/etc/machine-id").Trim(); } catch (Exception) { }
                var hash = SHA1.HashData(Encoding.UTF8.GetBytes(seed));
                return Convert.ToHexString(hash).ToLowerInvariant();
            }
        }
        public static float batteryLevel => -1;
        public static string deviceModel => Environment.MachineName;
        public static string operatingSystem => Environment.OSVersion.ToString();
        public static string processorType => Environment.GetEnvironmentVariable("PROCESSOR_IDENTIFIER") ?? $"{Environment.ProcessorCount}-core {System.Runtime.InteropServices.RuntimeInformation.ProcessArchitecture}";
    }
}
