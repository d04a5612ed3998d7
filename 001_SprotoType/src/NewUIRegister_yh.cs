/*
 * On Awake, replaces the first huanPi_Yh image with a sprite loaded by name from the public UI
 * bundle.
 */
using Data;
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;

public class NewUIRegister_yh : MonoBehaviour
{
    public UIImgHuanPi_yh huanPi_Yh;

    void Awake()
    {
        huanPi_Yh.images[0].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "img_bg15-2");
    }
}
