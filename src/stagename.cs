/*
 * Labels the current area. The depth is diff padded to three digits, so 2 becomes "areadepth:002".
 * Each of areas 0 to 2 gets its own name, and areas 1 and 2 are also recoloured; any other value
 * leaves the Text unchanged.
 */
using UnityEngine;
using UnityEngine.UI;
using UnitySampleAssets.CrossPlatformInput;

public class stagename : MonoBehaviour
{

    public Text stgnum;
    public Text stgname;

	// Use this for initialization
	void Start () {
        stgnum.text = "areadepth:" + allstatics.diff.ToString ("000");

        if(allstatics.diff == 0)
        {
            stgname.text = "Runelight Ruins";
        }
        else if(allstatics.diff == 1)
        {
            stgname.text = "REMsleep Reacter";
            stgname.color = new Vector4 (0.2f, 0.6f, 1, 1);
        }
        else if (allstatics.diff == 2)
        {
            stgname.text = "FFF Core-Unit";
            stgname.color = new Vector4 (0.5f, 0.7f, 0.9f, 1);
        }
    }
}
