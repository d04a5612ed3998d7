/*
 * On Awake, loads one sprite from the uispr_uipet bundle into the first huanPi_Yh image slot.
 */
using UnityEngine;

public class UIPetRise_yh : MonoBehaviour {
    public UIImgHuanPi_yh huanPi_Yh;
    private void Awake()
    {
        huanPi_Yh.images[0].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uipet"), "img_chongwu_huilukuang");
    }
}
