/*
 * When this trigger touches an object tagged JustToEasy, it sets both the min and max of the Game
 * component's speed range to 110, on entry and on every stay callback.
 */
using UnityEngine;

public class JustToEasy : MonoBehaviour
{
    private Game _gameScript;

    void Start()
    {
        // Looks up the scene object named Game once. Start throws if no object has that name.
        GameObject gameObject = GameObject.Find("Game");

        _gameScript = gameObject.GetComponent<Game>();
    }

    void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.CompareTag("JustToEasy"))
        {
            _gameScript.speed.min = 110;
            _gameScript.speed.max = 110;
            
        }
    }
    void OnTriggerStay(Collider other)
    {
        if (other.gameObject.CompareTag("JustToEasy") && _gameScript != null)
        {
            _gameScript.speed.min = 110;
            _gameScript.speed.max = 110;
        }
    }
}
