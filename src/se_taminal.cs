/*
 * Plays the button sound when the "sed" virtual button is pressed and when the "se" virtual button
 * is released.
 */
using UnityEngine;
using UnityEngine.UI;
using UnitySampleAssets.CrossPlatformInput;

public class se_taminal : MonoBehaviour
{
    public AudioSource buttonSE;

    void Awake ()
    {

    }

    void Update ()
    {
        if (CrossPlatformInputManager.GetButtonDown ("sed"))
        {
            buttonSE.PlayOneShot (buttonSE.clip);

            Debug.Log ("なってる！");
        }
        if (CrossPlatformInputManager.GetButtonUp ("se"))
        {
            buttonSE.PlayOneShot (buttonSE.clip);
        }
    }
}
