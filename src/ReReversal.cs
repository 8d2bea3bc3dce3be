/*
 * While overlapping a "ReReversal" trigger, sets Game.reversal to 0 on entry and every physics
 * step; Game comes from object "Game".
 */
using UnityEngine;

public class ReReversal : MonoBehaviour
{
	Game _gameScript;

	void Start()
	{
		GameObject gameObject = GameObject.Find("Game");
		_gameScript = gameObject.GetComponent<Game> ();
	}

	void OnTriggerEnter(Collider other)
	{
		if (other.gameObject.CompareTag("ReReversal"))
		{
			_gameScript.reversal = 0;
		}
	}

	void OnTriggerStay(Collider other)
	{
		if (other.gameObject.CompareTag("ReReversal"))
		{
			if (_gameScript != null)
			{
				_gameScript.reversal = 0;
			}
		}
	}
}
