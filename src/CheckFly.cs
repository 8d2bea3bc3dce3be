/*
 * When the parent's GameObject is active and this trigger touches an object tagged CheckFly, it
 * writes fixed gravity and z values into the parent Character. It then schedules WaitTrue five
 * seconds later, which enables the parent's CharacterController.
 */
using UnityEngine;

public class CheckFly : MonoBehaviour
{
    private Character characterComponent; // 引用角色的Character组件
    private CharacterController _characterController;

    void Start()
    {
        // 尝试获取角色的Character组件
        characterComponent = transform.parent.GetComponent<Character>();
        _characterController = transform.parent.GetComponent<CharacterController>();
    }
    void Update()
    {
    }
    void OnTriggerEnter(Collider other)
    {
        // This is activeSelf of the controller's own GameObject, which is the parent looked up in
        // Start. It is read before the tag check, so _characterController must already be set even
        // for untagged contacts.
        bool controllerActive = _characterController.gameObject.activeSelf;
        if (other.gameObject.CompareTag("CheckFly"))
        {
            if (characterComponent != null)
            {
                if (controllerActive == true)
                {
                    characterComponent.gravity = 100000f; // 直接设置你的重力值
                    characterComponent.z = -370;
                    Invoke("WaitTrue", 5f);
                }
            }
        }
    }
    void OnTriggerStay(Collider other)
    {
        bool controllerActive = _characterController.gameObject.activeSelf;
        if (other.gameObject.CompareTag("CheckFly"))
        {
            if (characterComponent != null)
            {
                if (controllerActive == true)
                {
                    characterComponent.gravity = 100000f; // 继续应用高重力
                    characterComponent.z = -370;
                    // Each stay callback schedules one more WaitTrue call, so the controller is
                    // enabled five seconds after every one of these frames.
                    Invoke("WaitTrue", 5f);
                }
            }
        }
    }

    void WaitTrue()
    {
        _characterController.enabled = true;
    }
}
