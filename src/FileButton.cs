/*
 * Drives two menu buttons. Start takes a copy of the tutorial chunk's checkpoints and wires
 * buttonC to a toggle that either cuts the list down to its first checkpoint or restores the copy.
 * Update polls until Game.Instance exists, then subscribes once to isInGame so that buttonToHide
 * shows only outside a run. OnDestroy removes both subscriptions. OnButtonClick only flips a label
 * and the OpenFile flag.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;

public class FileButton : MonoBehaviour
{
    private Track track;
    private Game game;
    public Text buttonText;

    public string newButtonText = "";
    private bool Initialiseret;
    public Button buttonToHide;

    public Button buttonC;

    private int OpenFile;
    public TrackChunk tutorialTrackChunk;

    /// <summary>
    /// The checkpoints as they were in Start. Its length is what the toggle compares against to
    /// tell whether the live list has been trimmed.
    /// </summary>
    private List<TrackChunk.TrackCheckPoint> originalCheckPoints;

    void Start()
    {
        if (tutorialTrackChunk.CheckPoints != null)
        {
            // This is a separate list, so trimming tutorialTrackChunk.CheckPoints later leaves the
            // copy unchanged.
            originalCheckPoints = new List<TrackChunk.TrackCheckPoint>(tutorialTrackChunk.CheckPoints.Count);
            foreach (var cp in tutorialTrackChunk.CheckPoints)
            {
                if (cp is TrackChunk.TrackCheckPoint trackCheckPoint)
                {
                    originalCheckPoints.Add(trackCheckPoint);
                }
            }
        }
        buttonC.onClick.AddListener(ToggleSecondCheckpointAndBeyond);
        OpenFile = 0;
    }

    public void Awake()
    {
    }

    public void Update()
    {
        game = Game.Instance;
        if (game != null)
        {
            // Initialiseret stops the OnChange handler from being added again on later frames.
            if (!Initialiseret)
            {
                game.isInGame.OnChange += ShowOutsideRun;
                track = game.track;
                Initialiseret = true;
            }
        }
    }

    private void ShowOutsideRun(bool isInGame)
    {
        if (!isInGame)
        {
            buttonToHide.gameObject.SetActive(true);
        }
        else
        {
            buttonToHide.gameObject.SetActive(false);
        }
    }

    void OnDestroy()
    {
        buttonC.onClick.RemoveListener(ToggleSecondCheckpointAndBeyond);
        if (game != null)
            game.isInGame.OnChange -= ShowOutsideRun;
    }

    private void ToggleSecondCheckpointAndBeyond()
    {
        if (originalCheckPoints != null && originalCheckPoints.Count > 1)
        {
            // Equal lengths mean the list has not been trimmed. With 4 original checkpoints, the
            // first click keeps only index 0. The next click sees 1 != 4 and restores all 4 as a
            // new copy.
            if (tutorialTrackChunk.CheckPoints.Count == originalCheckPoints.Count)
            {
                tutorialTrackChunk.CheckPoints.RemoveRange(1, tutorialTrackChunk.CheckPoints.Count - 1);
                Debug.Log("Removed second checkpoint and beyond.");
            }
            else
            {
                tutorialTrackChunk.CheckPoints = new List<TrackChunk.TrackCheckPoint>(originalCheckPoints);
                Debug.Log("Restored original checkpoints.");
            }
        }
        else
        {
            Debug.LogWarning("Not enough check points to remove the second one or the list was null.");
        }
    }

    public void OnButtonClick()
    {
        if (OpenFile == 0)
        {
            newButtonText = "开启存档";
            buttonText.text = newButtonText; // 这里假设buttonText是布局上的一个文本组件
            OpenFile = 1;
        }
        else
        {
            newButtonText = "关闭存档";
            buttonText.text = newButtonText;
            OpenFile = 0;
        }
    }
}
