/*
 * On Awake, loads the saved best score, distance and level for all three areas, plus the coin
 * total, into allstatics, and fixes the frame rate.
 */
using UnityEngine;

public class record_getter : MonoBehaviour
{
    //起動時に全部取得
    void Awake ()
    {
        adsact.kokoku = 0;

        //60fps
        Application.targetFrameRate = 60;
        // With captureFramerate set, game time advances a fixed 1/60 s per frame regardless of
        // real frame time, so a slow device plays slower instead of skipping ahead.
        Time.captureFramerate = Application.targetFrameRate;

        allstatics.hiscore = PlayerPrefs.GetFloat( "hscr_0" );
        allstatics.hiscore1 = PlayerPrefs.GetFloat( "hscr_1" );
        allstatics.hiscore2 = PlayerPrefs.GetFloat( "hscr_2" );

        allstatics.hitakasa = PlayerPrefs.GetFloat( "distance_0" );
        allstatics.hitakasa1 = PlayerPrefs.GetFloat( "distance_1" );
        allstatics.hitakasa2 = PlayerPrefs.GetFloat( "distance_2" );

        allstatics.hiaccel = PlayerPrefs.GetFloat( "level_0" );
        allstatics.hiaccel1 = PlayerPrefs.GetFloat( "level_1" );
        allstatics.hiaccel2 = PlayerPrefs.GetFloat( "level_2" );

        allstatics.coin = PlayerPrefs.GetInt( "coin" );
    }

    void Update ()
    {

    }
}
