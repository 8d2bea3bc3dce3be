/*
 * Pins the parent Character's gravity at 50 while this object's trigger overlaps a "LowGravity"
 * collider, applying it on entry and again every physics step of the overlap. Start must find
 * Character on the parent, or both handlers do nothing.
 */
using UnityEngine;

public class MinGravity : MonoBehaviour
{
    private Character characterComponent;

    void Start()
    {
        characterComponent = transform.parent.GetComponent<Character>();
        if (characterComponent == null)
        {
            Debug.LogError("未能在父物体上找到Character脚本");
        }
    }

    void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.CompareTag("LowGravity"))
        {
            if (characterComponent != null)
            {
                // Nothing here restores the old value, so gravity stays 50 after leaving the zone
                // unless other code resets it.
                characterComponent.gravity = 50;
                Debug.Log("角色受到高重力影响，重力值已调整为50f");
            }
        }
    }

    void OnTriggerStay(Collider other)
    {
        if (other.gameObject.CompareTag("LowGravity"))
        {
            if (characterComponent != null)
            {
                characterComponent.gravity = 50;
            }
        }
    }
}
