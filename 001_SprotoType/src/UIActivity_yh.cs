/*
 * Sets the sprites of a skin component when the object wakes. The first three image slots of
 * huanPi_Yh get one sprite from the public UI bundle, and the fourth gets one from the activity
 * bundle.
 */
using UnityEngine;
using UnityEngine.UI;
using SprotoType;
using Data;
using Role_RoleInfo = SprotoType.Role_RoleInfo;
using RoleAttr = SprotoType.RoleAttr;
public class UIActivity_yh : MonoBehaviour
{
    private void Awake()
    {
        // huanPi_Yh has to be assigned and hold at least four entries before Awake runs, since
        // slots 0 to 3 are indexed directly.
        huanPi_Yh.images[0].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "img_anse-TONGYONG");
        huanPi_Yh.images[1].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "img_anse-TONGYONG");
        huanPi_Yh.images[2].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "img_anse-TONGYONG");
        huanPi_Yh.images[3].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uiactivity"), "img_jiangli-dikuang");
    }
    public UIImgHuanPi_yh huanPi_Yh;
}
