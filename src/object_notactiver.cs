/*
 * An animation event hides kore when its clip ends.
 */
using UnityEngine;

public class object_notactiver : MonoBehaviour
{
    public GameObject kore;

    void Animationfinish()
    {
        //アニメーションの終了時に呼ばれるメゾット。消したもんには用がないね
        kore.SetActive (false);
    }
}
