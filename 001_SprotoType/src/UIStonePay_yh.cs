/*
 * On wake, sets the first five images of huanPi_Yh to the same "img_anse-TONGYONG" sprite from the
 * "uispr_uipaycn" bundle, and does nothing else.
 */
using UnityEngine;

public class UIStonePay_yh : MonoBehaviour
{
    public UIImgHuanPi_yh huanPi_Yh;

    void Awake()
    {
        // Only indices 0 to 4 are touched, so images needs at least five entries and any later
        // ones keep their prefab sprites.
        huanPi_Yh.images[0].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uipaycn"), "img_anse-TONGYONG");
        huanPi_Yh.images[1].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uipaycn"), "img_anse-TONGYONG");
        huanPi_Yh.images[2].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uipaycn"), "img_anse-TONGYONG");
        huanPi_Yh.images[3].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uipaycn"), "img_anse-TONGYONG");
        huanPi_Yh.images[4].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uipaycn"), "img_anse-TONGYONG");
    }
}
