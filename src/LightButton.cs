/*
 * Each click moves the openlight mode of the LightChange component on directionalLightObject
 * through 1, 0, -1, -2, -3 and back to 1, writing a matching label into buttonText.
 */
using UnityEngine;
using UnityEngine.UI;

public class LightButton : MonoBehaviour
{
    public GameObject directionalLightObject;
    public Text buttonText;
    public string newButtonText = "";
    // 这是按钮点击后将要执行的方法
    public void OnButtonClick()
    {
        // The component is looked up on every click, and the click does nothing if it is missing.
        LightChange lightChangeScript = directionalLightObject.GetComponent<LightChange>();

        // 确保我们成功地获取了LightChange组件
        if (lightChangeScript != null)
        {
            // 修改LightChange组件的openlight属性
            if (lightChangeScript.openlight == 1)
            {
                newButtonText = "启用环境光0";
                buttonText.text = newButtonText; // 这里假设buttonText是布局上的一个文本组件
                lightChangeScript.openlight = 0;
            }
            else if (lightChangeScript.openlight == 0)
            {
                newButtonText = "启用环境光-1";
                buttonText.text = newButtonText;
                lightChangeScript.openlight = -1;
            }
            else if (lightChangeScript.openlight == -1)
            {
                newButtonText = "启用环境光-2";
                buttonText.text = newButtonText;
                lightChangeScript.openlight = -2;
            }
            else if (lightChangeScript.openlight == -2)
            {
                newButtonText = "启用环境光-3";
                buttonText.text = newButtonText;
                lightChangeScript.openlight = -3;
            }
            else
            {
                newButtonText = "启用环境光1";
                buttonText.text = newButtonText;
                lightChangeScript.openlight = 1;
            }
        }
    }
}
