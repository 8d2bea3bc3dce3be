/*
 * While this trigger collider touches an object tagged HighGravity, it writes a fixed gravity
 * value into the Character found on its parent. It does this on entry and again on every stay
 * callback, so the value is reapplied for as long as the contact lasts.
 */
using UnityEngine;

public class AddGravity : MonoBehaviour
{
    private Character characterComponent; // 引用角色的Character组件

    void Start()
    {
        // 尝试获取角色的Character组件
        characterComponent = transform.parent.GetComponent<Character>();

        // 检查characterComponent是否成功获取
        if (characterComponent == null)
        {
            Debug.LogError("未能在父物体上找到Character脚本");
        }
    }

    void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.CompareTag("HighGravity"))
        {
            if (characterComponent != null)
            {
                characterComponent.gravity = 100000f; // 直接设置你的重力值
                Debug.Log("角色受到高重力影响，重力值已调整为50f");
            }
        }
    }
    void OnTriggerStay(Collider other)
    {
        if (other.gameObject.CompareTag("HighGravity"))
        {
            if (characterComponent != null)
            {
                characterComponent.gravity = 100000f; // 继续应用高重力
            }
        }
    }
}
