using UnityEngine;

/// <summary>
/// Sits on the Game object; CameraFOV switches the view between 60 and 90 degrees.
/// </summary>
public class Running : MonoBehaviour
{
    public float cameraFOV = 60f;
}
