/*
 * Builds a grid of 99 item buttons from the node prefab under cont. It reads each owned count from
 * the PlayerPrefs keys "arts0" to "arts98" into the shared artsDatabase entries. Owned items show
 * their icon, and unowned ones keep the prefab's image. Clicking a button plays the sound and
 * fills the detail panel (main, mtex, rar, hadnum) from that same entry, so Start must run before
 * any click can show correct data.
 */
using UnityEngine;
using UnityEngine.UI;
using UnitySampleAssets.CrossPlatformInput;

public class artsbuttongene : MonoBehaviour
{
    public GameObject ggg;

    public GameObject cont;
    public GameObject node;

    artsDatabase adb;

    Image spr;
    GameObject naibu;

    Button btn;

    ButtonHandler crs;

    public AudioSource se;
    public GameObject subp;
    //変更後表示
    public Image main;
    public Text mtex;
    public Text hadnum;
    public Text rar;
    string raress;

    public Sprite ss;


    //ボタン一覧生成
    void Start ()
    {
        adb = GetComponent<artsDatabase>();

        // adb.arts must hold at least 99 entries, because i runs from 0 to 98; spr, naibu, btn and
        // crs are overwritten on each pass.
        for (int i = 0; i < 99; i++)
        {
            //ボタン生成しcontの子に登録
            GameObject bttn = Instantiate (node);
            bttn.transform.SetParent (cont.transform, false);

            //表示するテクスチャ含む子を取得する
            naibu = bttn.transform.FindChild ("img").gameObject;
            //テクスチャ取得
            spr = naibu.gameObject.GetComponentInChildren<Image>();
            btn = bttn.gameObject.GetComponent<Button>();
            crs = naibu.gameObject.GetComponentInChildren<ButtonHandler>();

            //PlayerPrefsの記録取得
            adb.arts[i].artshad = PlayerPrefs.GetInt ("arts" + i);

            //持っているときだけアイコンを表示する
            if (adb.arts [i].artshad >= 1)
            {
                //アイコン差し替え
                spr.sprite = adb.arts[i].artsIcon;
            }

            //ボタンのクリックイベントに全部入れる
            int n = i;

            btn.onClick.AddListener(()=>MyOnClick(n));
        }
    }

    void Update ()
    {
    }

    //クリック時の処理
    void MyOnClick(int index)
    {
        //何番目か
        print(index);
        //se
        se.PlayOneShot (se.clip);

        //変更後
        if (adb.arts[index].artshad >= 1)
        {
            main.sprite = adb.arts [index].artsIcon;
            mtex.text = adb.arts [index].artsName;

            // Rarity 1 to 3 maps to one to three ¥ marks, so rarity 2 shows "rarity : ¥¥"; any
            // other value keeps whatever raress held from the previous click.
            if (adb.arts[index].rarity == 1)
            {
                raress = "¥";
            }
            else if (adb.arts[index].rarity == 2)
            {
                raress = "¥¥";
            }
            else if (adb.arts[index].rarity == 3)
            {
                raress = "¥¥¥";
            }
            rar.text = "rarity : " + raress;
        }
        else if (adb.arts[index].artshad < 1)
        {
            // An unowned item shows the placeholder sprite ss, "none" and "-", whatever its
            // database entry holds.
            main.sprite = ss;
            mtex.text = "none";
            raress = "-";
        }
        rar.text = "rarity : " + raress;
        // The owned count is shown even when it is 0, for example "x0" or "x3".
        hadnum.text = "x" + adb.arts [index].artshad;
    }
}
