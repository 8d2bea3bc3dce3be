/*
 * Shows one randomly chosen child of this object and hides the others, once each time
 * RandomTrain.random becomes 1. Update picks on the rising edge; EndRandom, scheduled a second
 * later, sets random back to 0 and clears hasRandomized so the next trigger picks again.
 * PerformSelection instead appends the chosen child to a caller's list.
 */
using System.Collections.Generic;
using UnityEngine;

public class Random2 : Selector
{
    public RandomTrain _gameScript;
    /// <summary>
    /// True from the first frame random is 1 until EndRandom or random reaching 0, blocking repeat
    /// picks.
    /// </summary>
    private bool hasRandomized = false;

    private void Start()
    {
    }
        
    /// <summary>
    /// Picks once when the flag turns 1; EndRandom clears it about a second later, and the next 1
    /// picks again.
    /// </summary>
    private void Update()
    {
        if (_gameScript.random == 1)
        {
            if (!hasRandomized)
                PerformRandomSelection();

            hasRandomized = true;
        }
        else if (hasRandomized)
        {
            hasRandomized = false;
        }
    }

    public override void PerformSelection(List<GameObject> objectsToVisit)
    {
        PerformRandomSelection(objectsToVisit);
    }

    private void PerformRandomSelection(List<GameObject> objectsToVisit = null)
    {
        // Every call schedules a reset.
        Invoke("EndRandom", 1.0f);
        // The maximum is exclusive: with 3 children randomIndex is 0, 1 or 2; with none the loop
        // is skipped.
        int randomIndex = Random.Range(0, transform.childCount);
        for (int i = 0; i < transform.childCount; ++i)
        {
            GameObject childObject = transform.GetChild(i).gameObject;
            if (i == randomIndex)
            {
                if (objectsToVisit != null)
                    objectsToVisit.Add(childObject);
                else
                {
                    childObject.SetActiveRecursively(true);
                    // Hides every sibling again, so the result equals the else branch: with
                    // randomIndex 1 of 3, child 1 on, 0 and 2 off.
                    foreach (Transform tr in transform)
                    {
                        if (tr.gameObject != childObject)
                            tr.gameObject.SetActiveRecursively(false);
                    }
                }
            }
            else
            {
                childObject.SetActiveRecursively(false);
            }
        }
    }

    private void EndRandom()
    {
        _gameScript.random = 0;
        hasRandomized = false;
    }
}
