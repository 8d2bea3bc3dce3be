using UnityEngine;

/// <summary>
/// The track's tutorial flags, switched by TutorialButton; the tutorial is on at first.
/// </summary>
public class Track : MonoBehaviour
{
    public bool IsRunningOnTutorialTrack;
    public bool tutorial = true;
}
