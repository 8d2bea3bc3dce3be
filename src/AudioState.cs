/// <summary>
/// Enumerations of audio keyframe kinds and of audio states for menu, in-game and power-ups.
/// </summary>
public enum AudioKeyFrameType
{
    oneShot,
    loopStart,
    loopStop,
}

public enum AudioState
{
    Menu,
    Ingame,
    Jetpack,
    JetpackStop,
    Magnet,
    MagnetStop,
}
