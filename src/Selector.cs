using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Picks among this object's children; Random2 picks at random.
/// </summary>
public abstract class Selector : MonoBehaviour
{
    public abstract void PerformSelection(List<GameObject> objectsToVisit);
}
