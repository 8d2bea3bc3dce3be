/// <summary>
/// The player's progress; TutorialButton marks the tutorial completed.
/// </summary>
public class PlayerInfo
{
    private static PlayerInfo instance;
    public bool tutorialCompleted;

    public static PlayerInfo Instance
    {
        get
        {
            if (instance == null)
                instance = new PlayerInfo();
            return instance;
        }
    }
}
