/*
 * On Awake, loads img_anse-TONGYONG from the uispr_uiteam bundle into the first image of
 * huanPi_Yh, which must be assigned with at least one entry.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// 换皮专用脚本
/// </summary>
public class UITeam_yh : MonoBehaviour
{
    public UIImgHuanPi_yh huanPi_Yh;

    private void Awake()
    {
        huanPi_Yh.images[0].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(
            SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uiteam"),
            "img_anse-TONGYONG");
    }
}
