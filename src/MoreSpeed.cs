/*
 * Sets the Game speed range to 150–251 while overlapping a "MoreSpeed" trigger; Start fetches Game
 * from the object named "Game".
 */
using UnityEngine;

public class MoreSpeed : MonoBehaviour
{
	Game _gameScript;

	void Start()
	{
		GameObject gameObject = GameObject.Find("Game");
		_gameScript = gameObject.GetComponent<Game> ();
	}

	void OnTriggerEnter(Collider other)
	{
		if (other.gameObject.CompareTag("MoreSpeed"))
		{
			_gameScript.speed.min = 150f;
			_gameScript.speed.max = 251f;
		}
	}

	void OnTriggerStay(Collider other)
	{
		// Reapplied each physics step, so other writes to the range are overwritten while inside.
		if (other.gameObject.CompareTag("MoreSpeed"))
		{
			if (_gameScript != null)
			{
				_gameScript.speed.min = 150f;
				_gameScript.speed.max = 251f;
			}
		}
	}
}
