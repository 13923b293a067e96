// Stand-in for the sound toolkit's AudioController: keeps which ids play and each category's volume, and
// prints each sound played and each volume set; no sound.
using System;
using System.Collections.Generic;

public static class AudioController
{
    static readonly HashSet<string> playing = new HashSet<string>();
    static readonly Dictionary<string, float> volumes = new Dictionary<string, float>();

    public static void Play(string audioID) { playing.Add(audioID); Console.WriteLine("Audio play " + audioID); }
    public static bool IsPlaying(string audioID) { return playing.Contains(audioID); }
    public static void Stop(string audioID) { playing.Remove(audioID); }
    public static void StopAll() { playing.Clear(); }
    public static void SetCategoryVolume(string category, float volume) { volumes[category] = volume; Console.WriteLine("Audio volume " + category + " " + volume); }
    public static float GetCategoryVolume(string category) { float v; return volumes.TryGetValue(category, out v) ? v : 1f; }
    public static void PauseCategory(string category, float fadeOut) { }
    public static void UnpauseCategory(string category, float fadeIn) { }
    internal static void Reset() { playing.Clear(); volumes.Clear(); }
}
