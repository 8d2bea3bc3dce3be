/*
 * Works like the HighGravity trigger but for objects tagged CommonGravity. On entry and on every
 * stay callback it writes 200 into the parent Character's gravity, so touching this zone brings
 * the value back down after a high-gravity zone.
 */
using UnityEngine;

public class CommonGravity : MonoBehaviour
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
        if (other.gameObject.CompareTag("CommonGravity"))
        {
            if (characterComponent != null)
            {
                characterComponent.gravity = 200f; // 直接设置你的重力值
                Debug.Log("角色受到高重力影响，重力值已调整为50f");
            }
        }
    }
    void OnTriggerStay(Collider other)
    {
        if (other.gameObject.CompareTag("CommonGravity"))
        {
            if (characterComponent != null)
            {
                characterComponent.gravity = 200f;
            }
        }
    }
}
