/*
 * On Awake, swaps the first skin slot's sprite for one loaded by name from the uispr_uiactivity
 * asset bundle.
 */
using UnityEngine;
using UnityEngine.UI;

public class UIMeiRiHuoYue_yh :MonoBehaviour
{
    public UIImgHuanPi_yh huanPi_Yh;

    void Awake()
    {
        huanPi_Yh.images[0].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance
            .GetABName("uispr_uiactivity"), "img_anse-TONGYONG");
    }
}
