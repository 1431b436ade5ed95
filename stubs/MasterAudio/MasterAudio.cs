// Stand-in for Master Audio's static API (global class, as the game calls it): keeps which sound groups and
// playlist are playing and logs each call; there is no audio output.
using System.Collections.Generic;
using DarkTonic.MasterAudio;
using UnityEngine;

public static class MasterAudio
{
    static readonly Dictionary<string, int> playing = new Dictionary<string, int>();

    static MasterAudio() { Engine.Resetting += () => { playing.Clear(); CurrentPlaylist = null; }; }

    /// <summary>Sound group name -> instances playing (a sound plays until stopped: there are no clip lengths).</summary>
    public static IReadOnlyDictionary<string, int> PlayingSounds => playing;
    /// <summary>The playlist playing, or null.</summary>
    public static string CurrentPlaylist { get; private set; }

    public static PlaySoundResult PlaySound(string sType, float volumePercentage = 1f, float? pitch = null,
        float delaySoundTime = 0f, string variationName = null, bool isChaining = false, bool isSingleSubscribedPlay = false)
    {
        if (!Play("PlaySound", sType, null)) return new PlaySoundResult();
        return new PlaySoundResult { SoundPlayed = delaySoundTime <= 0f, SoundScheduled = delaySoundTime > 0f };
    }

    public static bool PlaySound3DAndForget(string sType, Transform sourceTrans) => Play("PlaySound3DAndForget", sType, sourceTrans);

    public static void StopAllOfSound(string sType)
    {
        Debug.Log("MasterAudio: StopAllOfSound " + sType);
        if (sType != null) playing.Remove(sType);
    }

    public static void StartPlaylist(string playlistName)
    {
        Debug.Log("MasterAudio: StartPlaylist " + playlistName);
        CurrentPlaylist = playlistName;
    }

    public static void StopAllPlaylists()
    {
        Debug.Log("MasterAudio: StopAllPlaylists");
        CurrentPlaylist = null;
    }

    static bool Play(string call, string sType, Transform at)
    {
        if (string.IsNullOrEmpty(sType))
        {
            Debug.LogWarning("MasterAudio: " + call + " with no sound group name");
            return false;
        }
        Debug.Log("MasterAudio: " + call + " " + sType + (at != null ? " at " + at.name : ""));
        playing[sType] = playing.TryGetValue(sType, out int n) ? n + 1 : 1;
        return true;
    }
}
