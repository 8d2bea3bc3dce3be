using UnityEngine;

/// <summary>
/// The runner's values that the gravity and fly zones set; 200 is the normal gravity.
/// </summary>
public class Character : MonoBehaviour
{
    public float gravity = 200f;
    public float z;
}
