/*
 * On Awake, gives the first huanPi_Yh image a sprite from the refinery manual asset bundle.
 */
using TMPro;
using UnityEngine;
using UnityEngine.UI;

public class UIRefineryManual_yh : MonoBehaviour
{
    //组件
    public UIImgHuanPi_yh huanPi_Yh;
    void Awake()
    {
        huanPi_Yh.images[0].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(
        SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uirefinerymanual"),"img_anse-TONGYONG");
    }
}
