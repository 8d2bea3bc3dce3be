/*
 * When its track object activates, takes a pooled coin, parents and positions it here and
 * activates the coin's own track object; deactivation undoes this and returns the coin to the
 * pool.
 */
using UnityEngine;


public class CoinPlaceholder : MonoBehaviour
{
	private CoinPool coinPool;
	private Transform coin;


	private void Awake()
	{
		this.coinPool = CoinPool.Instance;

		TrackObject trackObject = this.GetComponent<TrackObject>() ?? this.gameObject.AddComponent<TrackObject>();
		trackObject.OnActivate += OnActivate;
		trackObject.OnDeactivate += OnDeactivate;
	}

	public void OnActivate()
	{
		this.coin = coinPool.GetCoin();
		this.coin.parent = this.transform;
		this.coin.position = this.transform.position;

		// activate track object
		TrackObject coinTrack = this.coin.GetComponent<TrackObject>();
		coinTrack.Activate();
	}

	public void OnDeactivate()
	{
		if (this.coin != null)
		{
			var coinTrack = this.coin.GetComponent<TrackObject>();
			coinTrack.Deactivate();

			this.coinPool.Put(this.coin);
			// Clearing the reference makes a second deactivation do nothing.
			this.coin = null;
		}
	}
}
