/*
 * Drives one horizontal gauge for two counters: tickets (cggnum, with flag cgact) and item boxes
 * (boxnum, with flag bxact). While a flag is set, a positive count stretches the gauge by kijyun
 * per unit and keeps it opaque. A count of 0 or less collapses the gauge and fades the CanvasGroup
 * out, then clears the flag, so setting the flag again brings the gauge back.
 */
using UnityEngine;
using UnityEngine.UI;
using UnitySampleAssets.CrossPlatformInput;

public class horiguageact : MonoBehaviour
{
    public RectTransform guage;

    //1つ撮るごとに長さがどれくらい伸びるか
    public static float kijyun;

    //遅れて戻るためのやつ
    float iti;

    //fade用の透明度
    CanvasGroup cav;

    HudControl hud;

    //fade化
    bool act;

    void OnEnable ()
    {
        hud = GetComponent<HudControl>();
        cav = GetComponent<CanvasGroup>();
    }

    void Update ()
    {
		//チケット関係
        if( allstatics.cgact )
        {
            if (allstatics.cggnum <= 0)
            {
                guage.offsetMax = new Vector2(0, guage.offsetMax.y);
                //単純にナンバーに10足して待ってから移動開始
                iti += 10 * Time.deltaTime;

                //消える待機UI
                cav.alpha -= 2*Time.deltaTime;

                if (cav.alpha <= 0)
                {
                    cav.alpha = 0;

                    //bool切り替え
                    allstatics.cgact = false;
                }
            }
            else
            {
                // With kijyun 20 and 3 tickets, the right edge sits at 60; only x changes and y is
                // kept.
                guage.offsetMax = new Vector2 (kijyun * allstatics.cggnum, guage.offsetMax.y);
                cav.alpha = 1;
            }
        }
		//アイテムBOX関係
		if( allstatics.bxact )
        {
            //0以下なら消えるように
            if (allstatics.boxnum <= 0)
            {
                //消えちゃうけど一応
                guage.offsetMax = new Vector2(0, guage.offsetMax.y);
                iti += 10 * Time.deltaTime;

                //透明度をカウントダウン代わりに
                cav.alpha -= 2*Time.deltaTime;

                //0になったら色々リセットして終了
                //もし再取得したらもう一度出てくるように
                if (cav.alpha <= 0)
                {
                    cav.alpha = 0;
                    allstatics.bxact = false;
                }
            }
            //1以上ならゲージ伸ばす&見えるように
            else
            {
                guage.offsetMax = new Vector2 (kijyun * allstatics.boxnum, guage.offsetMax.y);
                cav.alpha = 1;
            }
        }
    }
}
