using UnityEngine;

/// <summary>
/// Sits on the scene object named "Game": the zones find it by that name, the buttons through
/// Instance.
/// </summary>
public class Game : MonoBehaviour
{
    public static Game Instance;

    public ObservableBool isInGame = new ObservableBool();
    public Track track;
    public SpeedRange speed;
    /// <summary>
    /// 1 inside a Reversal zone, 0 after a ReReversal zone.
    /// </summary>
    public int reversal;

    void Awake()
    {
        Instance = this;
    }

    public struct SpeedRange
    {
        public float min;
        public float max;
    }
}
