using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// A piece of track with its checkpoints in order; FileButton trims and restores the tutorial's.
/// </summary>
public class TrackChunk : MonoBehaviour
{
    public List<TrackCheckPoint> CheckPoints = new List<TrackCheckPoint>();

    public class TrackCheckPoint
    {
    }
}
