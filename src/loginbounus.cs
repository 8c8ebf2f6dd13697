/*
 * Grants a daily coin bonus. The date last rewarded is stored as a string under "login" and
 * compared with today's date string, so any difference, including a first run with no key, counts
 * as a new day. A new day opens the popup, adds the coins to the saved total and saves at once;
 * otherwise the object destroys itself.
 */
using UnityEngine.Analytics;
using UnityEngine;
using UnityEngine.UI;

public class loginbounus : MonoBehaviour
{
    private string s;
    private string sn;

    [SerializeField]
    public Text uoo;

    private int logcoin;

    private string te;

    private Animator animator;

    void Start()
    {
        animator = GetComponent<Animator>();

        if(allstatics.word <= 1)
        {
            te = "コイン";
        }
        else if(allstatics.word == 2)
        {
            te = "coin";
        }

        s = PlayerPrefs.GetString( "login" );
        sn = System.DateTime.Today.ToString();

        Debug.Log( sn );

        if( s != sn )
        {
            animator.SetBool( "open", true );

            Debug.Log( "login!" );

            //付与コイン
            logcoin = Random.Range( 5, 20 );

            //表示
            uoo.text = "" + logcoin.ToString() + te + "GET!";

            //allstatics.coinに保存したコインを代入
            allstatics.coin = PlayerPrefs.GetInt ("coin");
            //allstatics.coinに追加
            allstatics.coin += logcoin;

            //ログインした日にち
            PlayerPrefs.SetString("login", sn);
            //コイン値
            PlayerPrefs.SetInt("coin", allstatics.coin);
            //保存！
            PlayerPrefs.Save();
        }
        else
        {
            Destroy( gameObject );
        }
    }
    void Update()
    {
    }
}
