namespace Missions
{
    /// <summary>
    /// What a MissionTemplate counts.
    /// </summary>
    public enum MissionTarget
    {
    }
}
