// Stand-in for the AutoFade scene-fade script: no fade, the level loads at once.
using UnityEngine;

public class AutoFade
{
    public static void LoadLevel(string level, float fadeOutTime, float fadeInTime, Color color)
    {
        Application.LoadLevel(level);
    }
}
