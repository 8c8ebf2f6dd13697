/*
 * Saves the results of one run. Awake reads the current area's bests into oldscr, picks that
 * area's leaderboard ids and prefs keys, loads owned item counts into hadbox and clears this run's
 * pickups in karibox. Update waits until the timer has run out and then, one time only, sends an
 * analytics event and stores and reports any tied or beaten best. It also adds this run's coins,
 * distance and play count to the totals, adds each picked-up item to its owned count with an icon
 * in the results list, and saves.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Analytics;

public class record_saver : MonoBehaviour
{
    string scrs;
    string tkss;
    string accs;
    int alldis;
    int pnum;

    /// <summary>
    /// Guard that lets the save block run only once after each Awake.
    /// </summary>
    bool saver = true;

    artsDatabase adb;
    public GameObject cont;
    public GameObject node;
    public GameObject nashi;

    /// <summary>
    /// Leaderboard ids in three groups by area: ssss[diff] for score, ssss[3+diff] for distance and
    /// ssss[6+diff] for level, so nine entries are needed.
    /// </summary>
    public string[] ssss;
    string andscr;
    string anddis;
    string andlvl;

    Image spr;
    GameObject naibu;

    /// <summary>
    /// Bests as loaded in Awake, in the order score, distance, level; all comparisons in Update use
    /// these values.
    /// </summary>
    private float[] oldscr = new float[3];

    void Awake ()
    {
        gameObject.GetComponent<artsDatabase>();

        saver = true;

        allstatics.coin = PlayerPrefs.GetInt("coin");

        if(allstatics.diff == 0)
        {
            allstatics.hiscore = PlayerPrefs.GetFloat ("hscr_0");
            allstatics.hitakasa = PlayerPrefs.GetFloat ("distance_0");
            allstatics.hiaccel = PlayerPrefs.GetFloat ("level_0");

            oldscr[0] = allstatics.hiscore;
            oldscr[1] = allstatics.hitakasa;
            oldscr[2] = allstatics.hiaccel;

            andscr = ssss[0];
            anddis = ssss[3];
            andlvl = ssss[6];
        }
        else if(allstatics.diff == 1)
        {
            allstatics.hiscore1 = PlayerPrefs.GetFloat ("hscr_1");
            allstatics.hitakasa1 = PlayerPrefs.GetFloat ("distance_1");
            allstatics.hiaccel1 = PlayerPrefs.GetFloat ("level_1");

            oldscr[0] = allstatics.hiscore1;
            oldscr[1] = allstatics.hitakasa1;
            oldscr[2] = allstatics.hiaccel1;

            andscr = ssss[1];
            anddis = ssss[4];
            andlvl = ssss[7];
        }
        else if(allstatics.diff == 2)
        {
            allstatics.hiscore2 = PlayerPrefs.GetFloat ("hscr_2");
            allstatics.hitakasa2 = PlayerPrefs.GetFloat ("distance_2");
            allstatics.hiaccel2 = PlayerPrefs.GetFloat ("level_2");

            oldscr[0] = allstatics.hiscore2;
            oldscr[1] = allstatics.hitakasa2;
            oldscr[2] = allstatics.hiaccel2;

            andscr = ssss[2];
            anddis = ssss[5];
            andlvl = ssss[8];
        }

        // Area 2, for example, uses "hscr_2", "distance_2" and "level_2", the same keys
        // record_getter reads.
        scrs = "hscr_" + allstatics.diff;
        tkss = "distance_" + allstatics.diff;
        accs = "level_" + allstatics.diff;
        pnum = PlayerPrefs.GetInt ("pnum");
        alldis = PlayerPrefs.GetInt ("alldis");

        // Item indices run from 0 to 98, so hadbox and karibox need at least 99 slots.
        for (int i = 0; i < 99; i++)
        {
            allstatics.hadbox[i] = PlayerPrefs.GetInt( "arts" + i );
            //なぜか擬似的にリセットしないとバグる
            allstatics.karibox[i] = 0;
        }
    }

    void Update ()
    {
        // Saving waits for the timer to reach 0 and for awaker to be false.
        if( allstatics.timer <= 0 && saver && !allstatics.awaker )
        {
            adb = GetComponent<artsDatabase>();

            // The loop body runs exactly once.
            for (int j = 1; j <= 1; j++)
            {
                //GA
                Analytics.CustomEvent ( "gameOver_area:" + allstatics.diff, new Dictionary<string,object>
                {
                    {"score", Mathf.FloorToInt( allstatics.score )},
                    {"distance", Mathf.FloorToInt( allstatics.takasa )},
                    {"level", allstatics.accel},
                    {"getcoin", allstatics.zancoin}
                } );

                // Because the test is <=, a tie also rewrites and reports. Score is rounded before
                // storing, while distance and level are stored unrounded and rounded only for the
                // leaderboard.
                if( oldscr[0] <= allstatics.score )
                {
                    PlayerPrefs.SetFloat (scrs, Mathf.Round( allstatics.score ));
                    Debug.Log( "saved" );

                    Social.ReportScore( (int) Mathf.Round( allstatics.score ), andscr, (bool success) =>
                    {
                    } );
                }

                if( oldscr[1] <= allstatics.takasa )
                {
                    PlayerPrefs.SetFloat (tkss, allstatics.takasa);

                    Social.ReportScore( (int) Mathf.Round( allstatics.takasa ), anddis, (bool success) =>
                    {
                    } );
                }

                if( oldscr[2] <= allstatics.accel )
                {
                    PlayerPrefs.SetFloat (accs, allstatics.accel);

                    Social.ReportScore( (int) Mathf.Round( allstatics.accel ), andlvl, (bool success) =>
                    {
                    } );
                }

                // Coins earned this run (zancoin) are added to the total read in Awake.
                PlayerPrefs.SetInt ("coin", allstatics.coin + allstatics.zancoin);
                PlayerPrefs.SetInt ("alldis", alldis + Mathf.FloorToInt (allstatics.takasa));
                PlayerPrefs.SetInt ("pnum", pnum+1);

                for (int i = 0; i < 99; i++)
                {
                    // Only items picked up this run get an icon, and nashi is hidden as soon as
                    // one is found.
                    if (allstatics.karibox[i] >= 1)
                    {
                        Debug.Log( "id" + i + " " + allstatics.karibox[i] );

                        GameObject arty = Instantiate (node);
                        arty.transform.SetParent (cont.transform, false);

                        naibu = arty.transform.FindChild ("img").gameObject;
                        spr = naibu.gameObject.GetComponent<Image>();
                        spr.sprite = adb.arts[i].artsIcon;

                        // The new owned count is the count from Awake plus this run's pickups; for
                        // example, 2 owned and 1 found writes 3.
                        PlayerPrefs.SetInt ("arts" + i, allstatics.hadbox[i] + allstatics.karibox[i]);

                        nashi.SetActive (false);
                    }
                }
                PlayerPrefs.Save ();
            }
            // Cleared after the block, so later frames with the timer still at 0 don't save again.
            saver = false;
        }
    }
}
