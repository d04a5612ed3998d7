/*
 * On Awake, sets the first image of huanPi_Yh to a named sprite loaded from the pet UI asset
 * bundle.
 */
using UnityEngine;
using UnityEngine.UI;

public class UIPetMelted_yh : MonoBehaviour
{
    public UIImgHuanPi_yh huanPi_Yh;
    private void Awake()
    {
        huanPi_Yh.images[0].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uipet"), "img_chongwu_huilukuang");
    }
}
