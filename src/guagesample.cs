/*
 * Loops an Image fill. sizer climbs from -0.3 at one per second and wraps at 1.5, and fillAmount
 * clamps to 0..1, so the bar sits empty for about 0.3 s, fills for 1 s, then stays full for about
 * 0.5 s.
 */
using UnityEngine;
using UnityEngine.UI;
using UnitySampleAssets.CrossPlatformInput;

public class guagesample : MonoBehaviour
{
    Image img;
    float sizer;

    void OnEnable ()
    {
        img = GetComponent<Image>();
        img.fillAmount = 0;
        sizer = -0.3f;
    }

    void Update ()
    {
        img.fillAmount = sizer;

        if( sizer >= 1.5 )
        {
            sizer = -0.3f;
        }
        else
        {
            sizer += Time.deltaTime;
        }
    }
}
