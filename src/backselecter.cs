/*
 * Gives all three background renderers the sprite for the current area, allstatics.diff, so stespr
 * needs an entry for each area and rends needs at least three.
 */
using UnityEngine;
using UnityEngine.UI;
using UnitySampleAssets.CrossPlatformInput;

public class backselecter : MonoBehaviour
{
    public Sprite[] stespr;
    //tatami,konch,back

    public SpriteRenderer[] rends;

    void Start ()
    {
        for( int i = 0; i <= 2; i++)
        {
            rends[i].sprite = stespr[allstatics.diff];
        }
    }
}
