/*
 * Sets random to 1 on entering a "RandomTrain" trigger; Random2 reads it and sets it back to 0.
 */
using UnityEngine;

public class RandomTrain : MonoBehaviour
{
    public int random;

	void Start()
    {
        random = 0;
	}

    void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.CompareTag("RandomTrain"))
        {
            random = 1;
        }
    }
}
