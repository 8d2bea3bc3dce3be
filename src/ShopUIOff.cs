/*
 * Every frame looks up an object by exact name and disables its MeshRenderer, so re-enabling lasts
 * at most a frame; absent, nothing happens.
 */
using UnityEngine;

public class ShopUIOff : MonoBehaviour
{
    // 每帧更新检查
    void Update()
    {
        GameObject gameObject = GameObject.Find("_UIDrawCall [GenericAtlas]");
        if (gameObject != null && gameObject.GetComponent<MeshRenderer>() != null)
        {
            // 关闭MeshRenderer组件
            gameObject.GetComponent<MeshRenderer>().enabled = false;
        }
    }
}
