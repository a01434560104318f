using UnityEngine;

/// <summary>
/// The scrolling background; scrolllock stops it once the camera reaches the end.
/// </summary>
public class BackgroundParallax : MonoBehaviour
{
    public static bool scrolllock;
}
