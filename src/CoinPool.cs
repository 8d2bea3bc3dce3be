using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Lends coins to CoinPlaceholder and takes them back; a new coin is made when none is free.
/// </summary>
public class CoinPool
{
    private static CoinPool instance;
    private readonly Stack<Transform> freeCoins = new Stack<Transform>();

    public static CoinPool Instance
    {
        get
        {
            if (instance == null)
                instance = new CoinPool();
            return instance;
        }
    }

    public Transform GetCoin()
    {
        if (freeCoins.Count > 0)
            return freeCoins.Pop();
        GameObject coin = new GameObject("Coin");
        coin.AddComponent<TrackObject>();
        return coin.transform;
    }

    public void Put(Transform coin)
    {
        freeCoins.Push(coin);
    }
}
