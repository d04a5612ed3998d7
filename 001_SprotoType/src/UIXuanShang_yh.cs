/*
 * On Awake, assigns the same sprite from the same asset bundle to the first three entries of
 * huanPi_Yh.images. The images list therefore needs at least three entries, or Awake throws.
 */
using DG.Tweening;
using Framework;
using SprotoType;
using UnityEngine;
using UnityEngine.UI;

public class UIXuanShang_yh : MonoBehaviour
{
    public UIImgHuanPi_yh huanPi_Yh;
    void Awake()
    {
        huanPi_Yh.images[0].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_reward "), "img_anse-TONGYONG");
        huanPi_Yh.images[1].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_reward "), "img_anse-TONGYONG");
        huanPi_Yh.images[2].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_reward "), "img_anse-TONGYONG");
    }
}
