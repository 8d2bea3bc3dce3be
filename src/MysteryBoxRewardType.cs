using UnityEngine;

/// <summary>
/// _notset is the default value 0, meaning no reward has been chosen.
/// </summary>
public enum MysteryBoxRewardType
{
    _notset, Coins, powerup, token
}
