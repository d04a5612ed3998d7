/*
 * On Awake, loads the img_bg7 sprite from the uispr_public_big bundle into the first image slot of
 * huanPi_Melnorio.
 */
using DG.Tweening;
using UnityEngine;

public class UIHuoDongLog_melnorio : MonoBehaviour
{
    public UIImgHuanPi_melnorio huanPi_Melnorio;

    private void Awake()
    {
        huanPi_Melnorio.images[0].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(
        SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public_big"), "img_bg7");
    }
}
