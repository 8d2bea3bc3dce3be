/*
 * Data for one mission: full and single-run text, short texts, the target, and flags for
 * single-run and less-than completion.
 */
using Missions;

public struct MissionTemplate
{
    public string description;
    public string descriptionSingle;
    public string ultraShortDescription;
    public string ultraShortDescriptionSingle;
    public MissionTarget missionTarget;
    public bool singleRun;
    public bool completeIfLess;
}
