/*
 * Steps the player through a seven-step delete confirmation. Each release of the "del2" button
 * raises allstatics.dcounter, and every frame the prompt is redrawn from that count, in Japanese
 * when word is 1 or below or in English when word is 2. The count returns to 0 whenever the object
 * is enabled, so reopening the dialog starts from the first prompt.
 */
using UnityEngine;
using UnityEngine.UI;
using UnitySampleAssets.CrossPlatformInput;

public class deletesys : MonoBehaviour
{

    private int counter;
    public Text te;

    void OnEnable ()
    {
        allstatics.dcounter = 0;
    }

    void Update ()
    {
        if( CrossPlatformInputManager.GetButtonUp( "del2" ) )
        {
            allstatics.dcounter += 1;
        }

        Texter ();
    }



    void Texter ()
    {
        // A word of 0 means no language is stored yet, and it shares the Japanese texts.
        if( allstatics.word <= 1 )
        {
            if( allstatics.dcounter == 0 )
            {
                te.text = "データをけしますか?";
            }
            else if( allstatics.dcounter == 1 )
            {
                te.text = "ほんとにけしますか?";
            }
            else if( allstatics.dcounter == 2 )
            {
                te.text = "え?";
            }
            else if( allstatics.dcounter == 3 )
            {
                te.text = "こうかいしませんね?";
            }
            else if( allstatics.dcounter == 4 )
            {
                te.text = "わかりました...";
            }
            else if( allstatics.dcounter == 5 )
            {
                te.text = "これがさいごです...";
            }
            else if( allstatics.dcounter == 6 )
            {
                // At a count of 6, the seventh step, every PlayerPrefs key is wiped. Counts above
                // 6 match no branch, so the last text stays on screen.
                te.text = "さくじょしました.";
                PlayerPrefs.DeleteAll ();
            }
        }
        else if( allstatics.word == 2 )
        {
            if( allstatics.dcounter == 0 )
            {
                te.text = "Do you want to delete save data?";
            }
            else if( allstatics.dcounter == 1 )
            {
                te.text = "Really?";
            }
            else if( allstatics.dcounter == 2 )
            {
                te.text = "What?";
            }
            else if( allstatics.dcounter == 3 )
            {
                te.text = "It's not regret?";
            }
            else if( allstatics.dcounter == 4 )
            {
                te.text = "Understood.";
            }
            else if( allstatics.dcounter == 5 )
            {
                te.text = "This is the last notice.";
            }
            else if( allstatics.dcounter == 6 )
            {
                te.text = "deleted.";
                PlayerPrefs.DeleteAll ();
            }
        }
    }
}
