/*
 * While overlapping a "Reversal" trigger, sets Game.reversal to 1 on entry and each physics step;
 * Game comes from object "Game".
 */
using UnityEngine;

public class Reversal : MonoBehaviour
{
	Game _gameScript;

	void Start()
	{
		GameObject gameObject = GameObject.Find("Game");
		_gameScript = gameObject.GetComponent<Game> ();
	}

	void OnTriggerEnter(Collider other)
	{
		if (other.gameObject.CompareTag("Reversal"))
		{
			_gameScript.reversal = 1;
		}
	}

	void OnTriggerStay(Collider other)
	{
		if (other.gameObject.CompareTag("Reversal"))
		{
			if (_gameScript != null)
			{
				_gameScript.reversal = 1;
			}
		}
	}
}
