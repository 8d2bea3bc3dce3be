/*
 * Runs an endless coroutine that fades targetMaterial's colour back and forth between white and
 * red, each fade taking about transitionDuration seconds.
 */
using UnityEngine;

public class JackColor : MonoBehaviour
{
    public Material targetMaterial;
    public float transitionDuration = 5f; // 变化持续时间

    void Start()
    {
        if (targetMaterial != null && targetMaterial.HasProperty("_Color"))
        {
            StartCoroutine(ColorCycle());
        }
        else
        {
            Debug.LogError("Target material is missing or does not have a color property.");
        }
    }

    System.Collections.IEnumerator ColorCycle()
    {
        while (true)
        {
            Color startColor = targetMaterial.color;
            // Any start colour other than exact white fades to white first. For example, a blue
            // material goes to white, then red, then white again.
            Color endColor = (startColor == Color.white) ? Color.red : Color.white;

            for (float t = 0.0f; t < 1.0f; t += Time.deltaTime / transitionDuration)
            {
                targetMaterial.color = Color.Lerp(startColor, endColor, t);
                yield return null;
            }

            // Setting the exact end colour makes the white comparison on the next pass match.
            targetMaterial.color = endColor;
        }
    }
}
