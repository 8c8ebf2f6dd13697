/*
 * Each frame this sets a UI bar's width and tint from the distance between allstatics.vec and the
 * tage object's position.
 */
using UnityEngine;
using UnityEngine.UI;
using UnitySampleAssets.CrossPlatformInput;

public class guageact : MonoBehaviour
{
    //目標
    public GameObject tage;

    //ハイスコアUIを消すためのボタン取得
    public Button btn;
    //サイズ取得
    RectTransform rct;

    //距離
    public float dis;

    Image img;

    void Start ()
    {
        rct = GetComponent<RectTransform>();
        img = GetComponent<Image>();
        dis = 0;
    }

    void Update ()
    {
        //記録消えてない間はゲージ消しとく
        if( rct.offsetMax.x > 0 )
        {
            // A positive right offset is first snapped to 0, so the distance-based width takes
            // over only on later frames.
            rct.offsetMax = new Vector2( 0, 0 );
        }
        //記録消したらゲージ戻す
        else if( rct.offsetMax.x <= 0 )
        {
            // The right edge moves in by 120 units for each unit of distance, using the previous
            // frame's dis; for example, dis 0.5 gives -60.
            rct.offsetMax = new Vector2( dis * -120, 0 );
            dis = Vector2.Distance( allstatics.vec, tage.transform.position );
        }
        dis = Vector2.Distance( allstatics.vec, tage.transform.position );

        //距離離れるほどRGBを黄色くする
        img.color = new Vector4( 0 + dis / 0.32f, 1 - dis / 0.32f / 2, 1 - dis / 0.32f / 2, 1 );
    }
}
