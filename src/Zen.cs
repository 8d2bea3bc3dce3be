/*
 * Sets the Game speed range to 150–180 while overlapping a "Zen" trigger, on entry and each
 * physics step.
 */
using UnityEngine;

public class Zen : MonoBehaviour
{
	Game _gameScript;
	
	void Start()
	{
		GameObject gameObject = GameObject.Find("Game");
		_gameScript = gameObject.GetComponent<Game> ();
	}

	void OnTriggerEnter(Collider other)
	{
		if (other.gameObject.CompareTag("Zen"))
		{
			_gameScript.speed.min = 150f;
			_gameScript.speed.max = 180f;
		}
	}

	void OnTriggerStay(Collider other)
	{
		if (other.gameObject.CompareTag("Zen"))
		{
			if (_gameScript != null)
			{
				_gameScript.speed.min = 150f;
				_gameScript.speed.max = 180f;
			}
		}
	}
}
