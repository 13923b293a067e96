// Stand-in for Unity's static services: Time, Debug, Random, Application, Screen and Resources.
using System;

namespace UnityEngine
{
    public static class Time
    {
        public static float deltaTime { get; private set; }
        public static float time { get; private set; }
        public static int frameCount { get; private set; }
        public static float timeScale = 1f;
        /// <summary>The time kept in double, so that waits stay exact however long a run lasts.</summary>
        internal static double exact;

        internal static void Advance()
        {
            frameCount++;
            deltaTime = Engine.FrameTime * timeScale;
            exact += deltaTime;
            time = (float)exact;
        }

        internal static void Reset() { deltaTime = 0f; time = 0f; exact = 0; frameCount = 0; timeScale = 1f; }
    }

    public static class Debug
    {
        public static void Log(object message) { Console.WriteLine(message); }
        public static void LogWarning(object message) { Console.WriteLine("Warning: " + message); }
        public static void LogError(object message) { Console.WriteLine("Error: " + message); }
        public static void LogException(Exception e) { Console.WriteLine("Exception: " + e); }
        /// <summary>The player is the release build.</summary>
        public static bool isDebugBuild { get { return false; } }
    }

    /// <summary>Seeded by the setting LORDARIA_SEED (default 1), so runs repeat exactly.</summary>
    public static class Random
    {
        static System.Random random;

        internal static void Seed()
        {
            int seed;
            random = new System.Random(int.TryParse(Environment.GetEnvironmentVariable("LORDARIA_SEED"), out seed) ? seed : 1);
        }

        static System.Random Source { get { if (random == null) Seed(); return random; } }
        public static int Range(int min, int max) { return max <= min ? min : Source.Next(min, max); }
        /// <summary>
        /// Never returns max, since NextDouble is below 1, whereas Unity's float Range includes
        /// max.
        /// </summary>
        public static float Range(float min, float max) { return min + (float)Source.NextDouble() * (max - min); }
    }

    public enum NetworkReachability { NotReachable, ReachableViaCarrierDataNetwork, ReachableViaLocalAreaNetwork }
    public enum RuntimePlatform { Android, IPhonePlayer }
    public enum SystemLanguage { English, Portuguese }

    public static class Application
    {
        /// <summary>The setting LORDARIA_OFFLINE=1 makes the internet unreachable.</summary>
        public static NetworkReachability internetReachability
        {
            get { return Environment.GetEnvironmentVariable("LORDARIA_OFFLINE") == "1" ? NetworkReachability.NotReachable : NetworkReachability.ReachableViaLocalAreaNetwork; }
        }
        /// <summary>The game runs as its Android build.</summary>
        public static RuntimePlatform platform { get { return RuntimePlatform.Android; } }
        /// <summary>
        /// Always English here, whereas Unity reports the device's language.
        /// </summary>
        public static SystemLanguage systemLanguage { get { return SystemLanguage.English; } }
        public static bool isQuitting { get; private set; }
        public static void OpenURL(string url) { Console.WriteLine("OpenURL " + url); }
        public static void Quit() { isQuitting = true; }
        internal static void Reset() { isQuitting = false; }
    }

    public static class Screen
    {
        /// <summary>
        /// A fixed portrait size of 1080 by 1920, whereas Unity gives the real screen or window
        /// size.
        /// </summary>
        public static int width { get { return 1080; } }
        public static int height { get { return 1920; } }
    }

    /// <summary>Missing art: every load gives a blank placeholder named after its path.</summary>
    public static class Resources
    {
        public static T Load<T>(string path) where T : Object
        {
            T asset = (T)Activator.CreateInstance(typeof(T), true);
            asset.name = path;
            return asset;
        }

        public static AsyncOperation UnloadUnusedAssets() { return new AsyncOperation { isDone = true }; }
    }
}
