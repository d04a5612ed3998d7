/*
 * On Awake, loads the sprite named img_beijing from the bundle resolved for uispr_newspaper into
 * the first three image slots of huanPi_Yh.
 */
using UnityEngine;

public class UINewspaper_yh : MonoBehaviour
{
    [Header("幻匹")]
    public UIImgHuanPi_yh huanPi_Yh;

    private void Awake()
    {
        // Indexes 0 to 2 need huanPi_Yh to be assigned and its images list to hold at least three
        // entries. Each slot makes its own load call for the same sprite.
        huanPi_Yh.images[0].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle
           (SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_newspaper"), "img_beijing");
        huanPi_Yh.images[1].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle
            (SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_newspaper"), "img_beijing");
        huanPi_Yh.images[2].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle
            (SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_newspaper"), "img_beijing");
    }

}
