/*
 * Runs the settings panel. Start loads the volume, quality, mat_cng and language values from
 * PlayerPrefs into allstatics, picks a language from the device on a first run, and sets the
 * sliders. Update copies the slider values back every frame, reacts to the panel's virtual buttons
 * and refreshes the language and quality labels. Settings reach PlayerPrefs only when "close_set"
 * is released.
 */
using UnityEngine;
using UnityEngine.UI;
using UnitySampleAssets.CrossPlatformInput;

public class setting_sys : MonoBehaviour
{
    public GameObject tuton;
    public GameObject cre;

    public Text lang;
    string langname;

    public Text qqq;

    public GameObject canvasObject;

    //スライダーX格納
    public Slider BGMer;
    public Slider SEer;
    public Slider QUAer;

    Slider slider;

    Animator animator;
    public Animator anni;

    public GameObject mIcon;

    Vector3 migi = new Vector3( -1, 1, 1 );
    Vector3 hidari = new Vector3( 1, 1, 1 );

    void Start ()
    {
        // Missing keys read as 0, so on a first run the sliders start at 0.
        allstatics.bgmmax = PlayerPrefs.GetFloat( "BGMmax" );
        allstatics.semax = PlayerPrefs.GetFloat( "SEmax" );
        allstatics.qua = PlayerPrefs.GetFloat( "Quamax" );
        allstatics.karui = PlayerPrefs.GetInt ("mat_cng");
        allstatics.word = PlayerPrefs.GetInt ("language");

        // A language of 0 means none is stored. Japanese devices get 1 and all others get 2, and
        // the choice is saved right away.
        if ( allstatics.word == 0)
        {
            if( Application.systemLanguage == SystemLanguage.Japanese )
            {
                langname = "JPN";
                // 初期化データに日本語を設定
                PlayerPrefs.SetInt("language",1);
                allstatics.word = 1;
            }
            else if( Application.systemLanguage != SystemLanguage.Japanese )
            {
                langname = "ENG";
                // 初期化データに英語を設定
                PlayerPrefs.SetInt("language",2);
                allstatics.word = 2;
            }
        }

        animator = GetComponent<Animator>();
        // Both fields get this object's Animator, which replaces any anni set in the Inspector.
        anni = GetComponent<Animator>();

        QUAer.value = allstatics.qua;
        BGMer.value = allstatics.bgmmax;
        SEer.value = allstatics.semax;
    }

    void Update ()
    {
        // Because of this copy, other code reading allstatics sees slider changes before they are
        // saved.
        allstatics.bgmmax = BGMer.value;
        allstatics.semax = SEer.value;
        allstatics.qua = QUAer.value;

        if( CrossPlatformInputManager.GetButtonUp( "set" ) )
        {
            animator.SetBool( "open", true );
        }

        if( CrossPlatformInputManager.GetButtonUp( "tutorial" ) )
        {
            GameObject game = Instantiate( tuton );
            game.transform.SetParent( canvasObject.transform, false );
        }

        if( CrossPlatformInputManager.GetButtonUp( "close_set" ) )
        {
            // Closing the panel is the only place these settings are written to PlayerPrefs.
            PlayerPrefs.SetInt ("language", allstatics.word);
            PlayerPrefs.SetFloat ("BGMmax", allstatics.bgmmax);
            PlayerPrefs.SetFloat ("SEmax", allstatics.semax);
            PlayerPrefs.SetFloat ("Quamax", allstatics.qua);

            PlayerPrefs.SetInt ("mat_cng", allstatics.karui);

            PlayerPrefs.Save ();
            Debug.Log( "kirokusaretazoi" );

            animator.SetBool( "open", false );

            // AlwaysAnimate keeps the closing animation running even when the object is culled.
            anni.cullingMode = AnimatorCullingMode.AlwaysAnimate;
        }

        if( CrossPlatformInputManager.GetButtonUp( "lang" ) )
        {
            // Toggles between 1 and 2; from 0 the language goes to 1.
            if (allstatics.word != 1)
            {
                allstatics.word = 1;
            }
            else if( allstatics.word != 2 )
            {
                allstatics.word = 2;
            }
        }

        if( CrossPlatformInputManager.GetButtonUp( "qua" ) )
        {
            // A karui of 0 or below becomes 1, and the else branch sets it back to 0.
            if (allstatics.karui <= 0)
            {
                allstatics.karui = 1;
            }
            else if (allstatics.word >= 1)
            {
                allstatics.karui = 0;
            }
        }

        if( CrossPlatformInputManager.GetButtonUp( "revok" ) )
        {
            Application.OpenURL ("https://play.google.com/store/apps/details?id=com.example.ruinsrun");
        }

        if( CrossPlatformInputManager.GetButtonUp( "credit" ) )
        {
            GameObject game = Instantiate( cre );
            game.transform.SetParent( canvasObject.transform, false );
        }

        // The label is rebuilt every frame, so a language toggle shows at once.
        if( allstatics.word == 1 )
        {
            langname = "JPN";
        }
        else if( allstatics.word == 2 )
        {
            langname = "ENG";
        }

        // A karui of 0 or below shows "high", and a set karui shows "low".
        if( allstatics.karui <= 0 )
        {
            qqq.text = "high";
        }
        else if( allstatics.word >= 1 )
        {
            qqq.text = "low";
        }

        lang.text = langname;
    }

    /// <summary>
    /// Animation events: after the clip ends the Animator returns to culling transform updates, and
    /// while it plays it animates regardless of visibility.
    /// </summary>
    void AnimationFinish()
    {
        anni.cullingMode = AnimatorCullingMode.CullUpdateTransforms;
    }

    void AnimationStart()
    {
        anni.cullingMode = AnimatorCullingMode.AlwaysAnimate;
    }
}
