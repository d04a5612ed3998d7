/*
 * Sets four sprites once, on Awake, loading each by name from the bundle that GetABName returns
 * for "uispr_uiitemqianghua". Slots 0 and 2 get the same sprite, and the images list must hold at
 * least four entries.
 */
using Data;
using DG.Tweening;
using Spine;
using Spine.Unity;
using SprotoType;
using UnityEngine;
using UnityEngine.UI;

public class UIItemQianghua_yh : MonoBehaviour
{
    public UIImgHuanPi_yh huanPi_Yh;

    private void Awake()
    {
        huanPi_Yh.images[0].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uiitemqianghua"), "img_qianghua_kuang2");

        huanPi_Yh.images[1].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uiitemqianghua"), "img_qianghua_kuang");
        huanPi_Yh.images[2].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uiitemqianghua"), "img_qianghua_kuang2");
        huanPi_Yh.images[3].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uiitemqianghua"), "bg_qh_diban3");
    }
}
