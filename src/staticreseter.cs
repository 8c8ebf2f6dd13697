/*
 * On Awake, loads the four upgradable stats from "ste0" to "ste3" into allstatics; these are the
 * keys statussys writes, and a missing key gives 0.
 */
using UnityEngine;
using UnityEngine.UI;
using UnitySampleAssets.CrossPlatformInput;

public class staticreseter : MonoBehaviour
{

    void Awake ()
    {
        allstatics.agi = PlayerPrefs.GetFloat ("ste0");
        allstatics.eng = PlayerPrefs.GetFloat ("ste1");
        allstatics.cur = PlayerPrefs.GetFloat ("ste2");
        allstatics.luc = PlayerPrefs.GetFloat ("ste3");
    }


}
