using UnityEngine;
using UnityEngine.UI;
using System.Collections;

public class TextColorChanger : MonoBehaviour
{
    public Text countText;
    public Color bornColor, deadColor, normalColor;

    /// <summary>
    /// Run this with StartCoroutine. If runs overlap, an earlier one ending resets the color during
    /// a later flash.
    /// </summary>
    public IEnumerator textColorChangerBorn()
    {
        countText.color = bornColor;
        yield return new WaitForSeconds(0.3f);
        countText.color = normalColor;
    }
    public IEnumerator textColorChangerDead()
    {
        countText.color = deadColor;
        yield return new WaitForSeconds(0.3f);
        countText.color = normalColor;
    }
}
