/*
 * Each button click toggles the Running component's cameraFOV between 90 and 60, switching the
 * button label with it and recording the current state in addFOV.
 */
using UnityEngine;
using UnityEngine.UI;

public class CameraFOV : MonoBehaviour
{
    public GameObject game;
    public Text buttonText;
     public string newButtonText = "";

    /// <summary>
    /// When this is 0 the next click sets 90 and stores 1. When it is 1 the next click sets 60 and
    /// stores 0.
    /// </summary>
    private int addFOV = 0;
    public void OnButtonClick()
    {
        Running runningScript = game.GetComponent<Running>();

        if (runningScript != null)
        {
            if (addFOV == 0)
            {
                newButtonText = "关闭广角";
                buttonText.text = newButtonText; 
                runningScript.cameraFOV = 90.0f;
                addFOV = 1;
            }
            else
            {
                newButtonText = "开启广角";
                buttonText.text = newButtonText;
                runningScript.cameraFOV = 60.0f;
                addFOV = 0;
            }
        }
    }
}
