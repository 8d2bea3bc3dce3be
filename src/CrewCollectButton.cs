/*
 * Holds two prefab references; the collect button's OnClick only writes a debug log.
 */
using UnityEngine;

public class CrewBottomButtonHelper : MonoBehaviour
{
	public GameObject LogInPrefab;
	public GameObject CollectAllPrefab;
}

public class CrewCollectButton : MonoBehaviour
{
	private void OnClick()
	{
		Debug.Log("Collecting moneys");
	}
}
