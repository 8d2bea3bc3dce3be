/*
 * Disables the Animator on demand; the empty OnAnimatorMove stops Unity applying root motion
 * automatically.
 */
using UnityEngine;

public class StopAnimation : MonoBehaviour
{
    public Animator animator;

    void Start()
    {
    }

    void Update()
    {
    }

    void OnAnimatorMove()
    {
    }

    // 停止动画的方法
    public void OnStopAnimationEvent()
    {
        // 将animator设置为disabled状态
        animator.enabled = false;
      
    }

}
