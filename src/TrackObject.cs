using System;
using UnityEngine;

/// <summary>
/// Raises OnActivate and OnDeactivate when the track activates or deactivates this object.
/// </summary>
public class TrackObject : MonoBehaviour
{
    public event Action OnActivate;
    public event Action OnDeactivate;

    public void Activate()
    {
        if (OnActivate != null)
            OnActivate();
    }

    public void Deactivate()
    {
        if (OnDeactivate != null)
            OnDeactivate();
    }
}
