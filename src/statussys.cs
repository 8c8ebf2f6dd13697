/*
 * Runs an upgrade shop for four stats held in status. Releasing a stat button selects it through
 * acter. Releasing "ste" then opens a confirm panel if the coins cover that stat's price, or
 * instantiates tarimasen under its button if they don't. "steup" pays the price, adds the pending
 * increment and saves both coins and stat, while "ste_close" cancels every pending increment.
 * Gauges, prices and the prompt are redrawn every frame.
 */
using UnityEngine;
using UnityEngine.UI;
using UnitySampleAssets.CrossPlatformInput;

public class statussys : MonoBehaviour
{
    public Text steflv;
    public Text nedan;
    public RectTransform[] guage;
    /// <summary>
    /// Stat levels from keys ste0 to ste3, in the order agility, energy, cure, luck.
    /// </summary>
    private float[] status = new float[4];
    /// <summary>
    /// Pending increment per stat: set to 1 when a stat is chosen and cleared on buy or cancel.
    /// </summary>
    private float[] zantei = new float[ 4 ];
    /// <summary>
    /// Current price for each stat, recomputed at the end of every Update.
    /// </summary>
    private int[] nowne = new int[ 4 ];
    private string sfl;
    /// <summary>
    /// Price shown in the confirm panel; only CanBuyact sets it.
    /// </summary>
    private int ne;
    private int pastcoin;

    public Text[] stene;

    private int actnum;

    public GameObject[] btns;
    public GameObject capnl;
    private Animator cani;

    public GameObject tarimasen;

    void Start ()
    {
        cani = capnl.gameObject.GetComponent<Animator> ();
        actnum = 0;
    }
    

    void OnEnable ()
    {
        status[0] = PlayerPrefs.GetFloat ("ste0");
        status[1] = PlayerPrefs.GetFloat ("ste1");
        status[2] = PlayerPrefs.GetFloat ("ste2");
        status[3] = PlayerPrefs.GetFloat ("ste3");
        allstatics.coin = PlayerPrefs.GetInt ("coin");
        pastcoin = allstatics.coin;
    }

    void Update ()
    {
        // Bar length follows level out of 20: level 0 gives -70 (empty), 10 gives -35 and 20 gives
        // 0 (full).
        guage[0].offsetMax = new Vector2 (-70 + 70 * (status[0] / 20), 0);
        guage[1].offsetMax = new Vector2 (-70 + 70 * (status[1] / 20), 0);
        guage[2].offsetMax = new Vector2 (-70 + 70 * (status[2] / 20), 0);
        guage[3].offsetMax = new Vector2 (-70 + 70 * (status[3] / 20), 0);

        // Runs first, so actnum already points at a stat released this frame when "ste" is
        // checked.
        acter ();

        if( CrossPlatformInputManager.GetButtonUp ("ste") )
        {
            // Needs at least one coin and a price no higher than the balance; for example, 15
            // coins can buy a 15-coin upgrade.
            if( nowne[actnum] <= allstatics.coin && allstatics.coin > 0 )
            {
                // CanBuyact fills sfl, zantei and ne only if a stat button is also released in
                // this same frame.
                CanBuyact ();
                cani.SetBool ("open", true);
            }
            else if( nowne[actnum] > allstatics.coin )
            {
                Notact ();
            }
        }

        if( CrossPlatformInputManager.GetButtonUp ("steup") )
        {
            // Pays ne, the price set when the panel opened, then adds the pending zantei for
            // actnum and clears it.
            allstatics.coin -= ne;
            status[actnum] += zantei[actnum];

            PlayerPrefs.SetInt ("coin", allstatics.coin);
            PlayerPrefs.SetFloat ("ste" + actnum, status[actnum]);

            PlayerPrefs.Save ();

            zantei[actnum] = 0;

            cani.SetBool ("open", false);
        }
        else if ( CrossPlatformInputManager.GetButtonUp( "ste_close" ) )
        {
            for (int i = 0; i <= 3; i++)
            {
                zantei[i] = 0;
            }

            cani.SetBool ("open", false);
        }

        if( allstatics.word <= 1 )
        {
            steflv.text = sfl + "をUPする?";
        }
        else if( allstatics.word == 2)
        {
            steflv.text = "Increase the " + sfl + " ?";
        }

        nedan.text = ":" + ne;

        // Price is (level + 1) × 5, with the level truncated before multiplying, so level 2 costs
        // 15 and 3.0 costs 20. The checks above use the previous frame's prices.
        nowne[0] = (int) (status[0] + 1) * 5;
        nowne[1] = (int) (status[1] + 1) * 5;
        nowne[2] = (int) (status[2] + 1) * 5;
        nowne[3] = (int) (status[3] + 1) * 5;

        stene[0].text = ":" + nowne[0];
        stene[1].text = ":" + nowne[1];
        stene[2].text = ":" + nowne[2];
        stene[3].text = ":" + nowne[3];
    }

    void CanBuyact ()
    {
        if( allstatics.word <= 1 )
        {
            if( CrossPlatformInputManager.GetButtonUp( "agi" ) )
            {
                sfl = "すばやさ";
                zantei[0] = 1;
                ne = (int) ( status[0] + 1 )*5;
            }
            else if( CrossPlatformInputManager.GetButtonUp( "eng" ) )
            {
                sfl = "エネルギー";
                zantei[1] = 1;
                ne = (int) ( status[1] + 1 )*5;
            }
            else if( CrossPlatformInputManager.GetButtonUp( "cur" ) )
            {
                sfl = "かいふくち";
                zantei[2] = 1;
                ne = (int) ( status[2] + 1 )*5;
            }
            else if( CrossPlatformInputManager.GetButtonUp( "luc" ) )
            {
                sfl = "うんのよさ";
                zantei[3] = 1;
                ne = (int) ( status[3] + 1 )*5;
            }
        }
        else if( allstatics.word == 2 )
        {
            if( CrossPlatformInputManager.GetButtonUp( "agi" ) )
            {
                sfl = "Agility";
                zantei[0] = 1;
                ne = (int) ( status[0] + 1 )*5;
            }
            else if( CrossPlatformInputManager.GetButtonUp( "eng" ) )
            {
                sfl = "Energy";
                zantei[1] = 1;
                ne = (int) ( status[1] + 1 )*5;
            }
            else if( CrossPlatformInputManager.GetButtonUp( "cur" ) )
            {
                sfl = "Cure";
                zantei[2] = 1;
                ne = (int) ( status[2] + 1 )*5;
            }
            else if( CrossPlatformInputManager.GetButtonUp( "luc" ) )
            {
                sfl = "Luck";
                zantei[3] = 1;
                ne = (int) ( status[3] + 1 )*5;
            }
        }
    }

    void Notact ()
    {
        GameObject tari = Instantiate (tarimasen);
        // btns needs four entries in stat order, because the marker goes under btns[actnum].
        tari.transform.SetParent (btns[actnum].transform, false);
    }

    void acter ()
    {
        if( CrossPlatformInputManager.GetButtonUp( "agi" ) )
        {
            actnum = 0;
        }
        else if( CrossPlatformInputManager.GetButtonUp( "eng" ) )
        {
            actnum = 1;
        }
        else if( CrossPlatformInputManager.GetButtonUp( "cur" ) )
        {
            actnum = 2;
        }
        else if( CrossPlatformInputManager.GetButtonUp( "luc" ) )
        {
            actnum = 3;
        }
    }
}
