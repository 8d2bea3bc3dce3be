/*
 * Tests the settings buttons by clicking them as the event system would, through onClick.Invoke.
 * Each test builds its scene on a Game object that carries a Track and a shared Text label, wires
 * a script's handler to a button, and then checks the resulting fields, label text or console log.
 * Most tests run Frames before the first click. HidesDuringARun is shared by the tutorial and
 * save-file tests and toggles Game.isInGame to check that the hide button follows a run. Add,
 * Frames and Logged come from the Scene base class.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>
/// The settings buttons, clicked as the engine's event system clicks them.
/// </summary>
public class ButtonTests : Scene
{
    private readonly Game game;
    private readonly Track track;
    private readonly Text label;

    /// <summary>
    /// xUnit builds a new instance for each test, so every test gets its own Game, Track and label.
    /// Game.Awake runs inside Add and points Game.Instance at this Game.
    /// </summary>
    public ButtonTests()
    {
        game = Add<Game>("Game");
        track = game.gameObject.AddComponent<Track>();
        game.track = track;
        label = Add<Text>("Label");
    }

    /// <summary>
    /// Wires a handler to a fresh button, the way the editor's OnClick list would.
    /// </summary>
    private static Button Clicks(UnityEngine.Events.UnityAction onClick)
    {
        Button button = Add<Button>("Button");
        button.onClick.AddListener(onClick);
        return button;
    }

    [Fact]
    public void WideViewButtonFlipsTheCameraFieldOfViewAndItsLabel()
    {
        Running running = game.gameObject.AddComponent<Running>();
        CameraFOV cameraFOV = Add<CameraFOV>("CameraFOV");
        cameraFOV.game = game.gameObject;
        cameraFOV.buttonText = label;
        Button button = Clicks(cameraFOV.OnButtonClick);

        // Two clicks toggle the view: the first gives 90 and one label, the second gives 60 and
        // the other label.
        button.onClick.Invoke();
        Assert.Equal((90f, "关闭广角"), (running.cameraFOV, label.text));
        button.onClick.Invoke();
        Assert.Equal((60f, "开启广角"), (running.cameraFOV, label.text));
    }

    [Fact]
    public void LightButtonStepsThePresetsAndLightChangeTintsWithThem()
    {
        Light sun = Add<Light>("Sun");
        LightChange lightChange = sun.gameObject.AddComponent<LightChange>();
        RenderSettings.skybox = new Material("_Tint");
        LightButton lightButton = Add<LightButton>("LightButton");
        lightButton.directionalLightObject = sun.gameObject;
        lightButton.buttonText = label;
        Button button = Clicks(lightButton.OnButtonClick);
        Frames(20);

        // Preset 1 fades from its colour toward white over time.
        Assert.True(lightChange.Getcolorc() < 1f);
        // Color32 converts each channel as value / 255, so (159, 51, 51, 1) is about (0.624, 0.2,
        // 0.2, 0.004). At Getcolorc() = 0.5, the lerp from white gives r = 1 + (0.624 - 1) × 0.5 ≈
        // 0.812.
        Color faded = Color.Lerp(Color.white, new Color32(159, 51, 51, 1), lightChange.Getcolorc());
        Assert.Equal(faded, RenderSettings.skybox.GetColor("_Tint"));

        // Clicks step openlight down from 1 through 0 to -3 and then wrap to 1, and the label
        // carries the number.
        foreach ((int openlight, string text) in new[] { (0, "启用环境光0"), (-1, "启用环境光-1"), (-2, "启用环境光-2"), (-3, "启用环境光-3"), (1, "启用环境光1") })
        {
            button.onClick.Invoke();
            Assert.Equal((openlight, text), (lightChange.openlight, label.text));
        }
        // Two more clicks bring the preset to -1. After one frame, its colour (158, 0, 255, 255)
        // lerped by Getcolorc() must match the skybox tint, the sun and the ambient light alike.
        button.onClick.Invoke();
        button.onClick.Invoke();
        Frames(1);
        Color tint = Color.Lerp(Color.white, new Color32(158, 0, 255, 255), lightChange.Getcolorc());
        Assert.Equal(tint, RenderSettings.skybox.GetColor("_Tint"));
        Assert.Equal(tint, sun.color);
        Assert.Equal(tint, RenderSettings.ambientLight);
    }

    [Fact]
    public void MusicButtonPlaysTheNextClipAndWaitsForAMissingAudioSource()
    {
        MusicButton musicButton = Add<MusicButton>("MusicButton");
        Button buttonD = Add<Button>("ButtonD");
        GameObject player = new GameObject("MusicPlayer");
        PlayerLoop.SetField(musicButton, "buttonD", buttonD);
        PlayerLoop.SetField(musicButton, "musicPlayer", player);
        for (int i = 1; i <= 4; i++)
            PlayerLoop.SetField(musicButton, "newMusicClip" + i, new AudioClip { name = "clip" + i });
        Frames(1);

        // The player object has no AudioSource yet, so the first click only logs. Once one is
        // added, clicks go clip2, clip3, clip4 and back to clip1, each left playing.
        Assert.Contains("AudioSource component is missing", Logged(buttonD.onClick.Invoke));
        AudioSource source = player.AddComponent<AudioSource>();
        foreach (string clip in new[] { "clip2", "clip3", "clip4", "clip1" })
        {
            buttonD.onClick.Invoke();
            Assert.Equal(clip, source.clip.name);
            Assert.True(source.isPlaying);
        }
    }

    [Fact]
    public void TutorialButtonSwitchesTheTutorialAndShowsItsButtons()
    {
        TutorialButton tutorialButton = Add<TutorialButton>("TutorialButton");
        Button buttonA = Add<Button>("ButtonA");
        Button buttonB = Add<Button>("ButtonB");
        tutorialButton.buttonText = label;
        tutorialButton.buttonToHide = Add<Button>("ButtonToHide");
        PlayerLoop.SetField(tutorialButton, "buttonA", buttonA);
        PlayerLoop.SetField(tutorialButton, "buttonB", buttonB);
        Button button = Clicks(tutorialButton.OnButtonClick);
        Frames(1);

        // PlayerInfo.Instance is a process-wide singleton, so tutorialCompleted carries over
        // between tests. Here the first click turns the tutorial off and marks it completed, and
        // the second click reverses both.
        button.onClick.Invoke();
        Assert.Equal((false, true, "开启教程"), (track.tutorial, PlayerInfo.Instance.tutorialCompleted, label.text));
        button.onClick.Invoke();
        Assert.Equal((true, false, "关闭教程"), (track.tutorial, PlayerInfo.Instance.tutorialCompleted, label.text));

        buttonA.onClick.Invoke();
        Assert.False(buttonB.gameObject.activeSelf);
        buttonA.onClick.Invoke();
        Assert.True(buttonB.gameObject.activeSelf);
        HidesDuringARun(tutorialButton.buttonToHide);
    }

    [Fact]
    public void SaveFileButtonCutsAndRestoresTheTutorialCheckpoints()
    {
        TrackChunk chunk = Add<TrackChunk>("Tutorial");
        for (int i = 0; i < 4; i++)
            chunk.CheckPoints.Add(new TrackChunk.TrackCheckPoint());
        FileButton fileButton = AddFileButton(chunk);
        Button button = Clicks(fileButton.OnButtonClick);
        Frames(1);

        // With four checkpoints, buttonC cuts the list to one, and a second click restores all
        // four.
        fileButton.buttonC.onClick.Invoke();
        Assert.Single(chunk.CheckPoints);
        fileButton.buttonC.onClick.Invoke();
        Assert.Equal(4, chunk.CheckPoints.Count);
        button.onClick.Invoke();
        Assert.Equal("开启存档", label.text);
        button.onClick.Invoke();
        Assert.Equal("关闭存档", label.text);
        HidesDuringARun(fileButton.buttonToHide);

        // OnDestroy is delivered by SendMessage. After it, starting a run must leave the button
        // shown, so the script no longer reacts to isInGame.
        fileButton.gameObject.SendMessage("OnDestroy");
        game.isInGame.Value = true;
        Assert.True(fileButton.buttonToHide.gameObject.activeSelf);
    }

    [Fact]
    public void SaveFileButtonWithFewerThanTwoCheckpointsOnlyWarns()
    {
        TrackChunk chunk = Add<TrackChunk>("Tutorial");
        chunk.CheckPoints.Add(new TrackChunk.TrackCheckPoint());
        FileButton fileButton = AddFileButton(chunk);
        Frames(1);

        // A single checkpoint is too few: the click logs a warning and leaves the list as it was.
        Assert.StartsWith("Warning: Not enough check points", Logged(fileButton.buttonC.onClick.Invoke));
        Assert.Single(chunk.CheckPoints);
    }

    private FileButton AddFileButton(TrackChunk chunk)
    {
        FileButton fileButton = Add<FileButton>("FileButton");
        fileButton.tutorialTrackChunk = chunk;
        fileButton.buttonText = label;
        fileButton.buttonC = Add<Button>("ButtonC");
        fileButton.buttonToHide = Add<Button>("ButtonToHide");
        return fileButton;
    }

    /// <summary>
    /// Needs isInGame false on entry, because ObservableBool only notifies on a change. It also
    /// leaves isInGame false for the steps that follow.
    /// </summary>
    private void HidesDuringARun(Button buttonToHide)
    {
        game.isInGame.Value = true;
        Assert.False(buttonToHide.gameObject.activeSelf);
        game.isInGame.Value = false;
        Assert.True(buttonToHide.gameObject.activeSelf);
    }

    [Fact]
    public void CrewCollectButtonLogsTheCollection()
    {
        CrewCollectButton crew = Add<CrewCollectButton>("CrewCollectButton");
        // The captured text is trimmed because Debug.Log writes with Console.WriteLine, which ends
        // the line.
        Assert.Equal("Collecting moneys", Logged(() => crew.gameObject.SendMessage("OnClick")).Trim());
    }
}
