// Stand-in for Everyplay, the gameplay-recording service: it says what it would open.
using UnityEngine;

public static class Everyplay
{
    public static bool IsSupported()
    {
        return true;
    }

    public static void Show()
    {
        Debug.Log("Everyplay: show the recordings");
    }

    public static void PlayLastRecording()
    {
        Debug.Log("Everyplay: play the last recording");
    }
}
