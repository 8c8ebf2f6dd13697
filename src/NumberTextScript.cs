/*
 * Sets IsFinish when OnAnimationFinish is called; nothing here clears it.
 */
using UnityEngine;

public class NumberTextScript : MonoBehaviour
{

    public bool IsFinish;

    public void OnAnimationFinish()
    {
        IsFinish = true;
    }
}
