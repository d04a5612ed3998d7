/*
 * On Awake, replaces the sprite of huanPi_Yh's first image with img_anse-TONGYONG from the
 * uispr_entrust bundle.
 */
using UnityEngine;

public class UIMeiRiRenWu_yh : MonoBehaviour
{
    public UIImgHuanPi_yh huanPi_Yh;

    private void Awake()
    {
        huanPi_Yh.images[0].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_entrust"), "img_anse-TONGYONG");
    }
}
