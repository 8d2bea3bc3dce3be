/*
 * Each frame, tints the skybox, this light and the scene's ambient light with one colour.
 * openlight chooses the target colour. Mode 1 runs ChangeLight, which animates the blend factor
 * colorc. Modes 0 to -3 blend from white towards their own fixed colour using whatever colorc
 * value was last reached. Any other openlight value leaves the lighting as it was.
 */
using UnityEngine;
using UnityEngine.UI;

public class LightChange : MonoBehaviour
{
    /// <summary>
    /// Blend factor from white (0) to lightest (1), read by Getcolorc.
    /// </summary>
    private float colorc;
    private Color lightest;
    private Color lightcolor;
    private Light sunlight;
    Transform suntransform;
    /// <summary>
    /// Direction in which colorc moves: -1 falling, 0 holding, 1 rising.
    /// </summary>
    private float flag;
    private float eveningtime;
    private float ax;
    public int openlight;

    // Start is called before the first frame update
    void Start()
    {
        suntransform = GetComponent<Transform>();
        sunlight = GetComponent<Light>();
        colorc = 1;
        flag = -1;
        ax = 90;
        eveningtime = 0;
        // Start forces mode 1, replacing any value set beforehand.
        openlight = 1;
    }
    void Update()
    {
        if (openlight == 1)
        {
            lightest = new Color32(159, 51, 51, 1);

            ChangeLight();
        }
        else if (openlight == 0)
        {
            // The target here is white, so the result is white whatever colorc is.
            lightest = new Color32(255, 255, 255, 255);
            lightcolor = Color.Lerp(Color.white, lightest, colorc);
            RenderSettings.skybox.SetColor("_Tint", lightcolor);
            sunlight.color = lightcolor;
            RenderSettings.ambientLight = lightcolor;
        }
        else if (openlight == -1)
        {
            lightest = new Color32(158, 0, 255, 255);
            lightcolor = Color.Lerp(Color.white, lightest, colorc);
            RenderSettings.skybox.SetColor("_Tint", lightcolor);
            sunlight.color = lightcolor;
            RenderSettings.ambientLight = lightcolor;
        }
        else if (openlight == -2)
        {
            lightest = new Color32(0, 86, 255, 255);
            lightcolor = Color.Lerp(Color.white, lightest, colorc);
            RenderSettings.skybox.SetColor("_Tint", lightcolor);
            sunlight.color = lightcolor;
            RenderSettings.ambientLight = lightcolor;
        }
        else if (openlight == -3)
        {
            lightest = new Color32(120, 255, 140, 255);
            lightcolor = Color.Lerp(Color.white, lightest, colorc);
            RenderSettings.skybox.SetColor("_Tint", lightcolor);
            sunlight.color = lightcolor;
            RenderSettings.ambientLight = lightcolor;
        }
    }
    public void ChangeLight()
    {
        colorc += 0.1f * flag * Time.deltaTime;
        // At 0.1 per second, colorc falls from 1 to 0 in 10 s. It then holds while eveningtime
        // counts up to 2 s, and rises for 10 s, giving a 22 s cycle. colorc can overshoot a limit
        // by one frame's step, and Color.Lerp clamps the result.
        if (colorc <= 0)
        {
            flag = 0;
            eveningtime += Time.deltaTime;
            ax = 90;
        }

        else if (colorc >= 1)
        {
            flag = -1;
        }
        if (eveningtime >= 2)
        {

            flag = 1;
            eveningtime = 0;
        }
        lightcolor = Color.Lerp(Color.white, lightest, colorc);
        RenderSettings.skybox.SetColor("_Tint", lightcolor);
        sunlight.color = lightcolor;
        RenderSettings.ambientLight = lightcolor;
    }
    public float Getcolorc()
    {
        return colorc;
    }
}
