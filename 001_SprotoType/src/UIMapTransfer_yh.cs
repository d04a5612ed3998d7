/*
 * On Awake, loads one sprite from the map-transfer bundle into the first image slot of huanPi_Yh.
 */
using UnityEngine;

public class UIMapTransfer_yh : MonoBehaviour
{
    public UIImgHuanPi_yh huanPi_Yh;
    void Awake()
    {
        huanPi_Yh.images[0].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_maptransfer"), "img_bg-TONGYONG");
    }
}
