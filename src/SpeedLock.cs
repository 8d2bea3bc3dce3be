/*
 * Clamps Game's speed range to amin..bmax while overlapping a "SpeedLock" trigger. Both default to
 * 135, giving one fixed speed unless set in the inspector.
 */
using UnityEngine;

public class SpeedLock : MonoBehaviour
{
	Game _gameScript;
	public float amin = 135f;
	public float bmax = 135f;
	void Start()
	{
		GameObject gameObject = GameObject.Find("Game");
		_gameScript = gameObject.GetComponent<Game> ();
	}

	void OnTriggerEnter(Collider other)
	{
		if (other.gameObject.CompareTag("SpeedLock"))
		{
			_gameScript.speed.min = amin;
			_gameScript.speed.max = bmax;
		}
	}

	void OnTriggerStay(Collider other)
	{
		if (other.gameObject.CompareTag("SpeedLock"))
		{
			if (_gameScript != null)
			{
				_gameScript.speed.min = amin;
				_gameScript.speed.max = bmax;
			}
		}
	}
}
