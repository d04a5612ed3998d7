/*
 * At Awake, sets the sprites of the first five huanPi_Melnorio image slots from asset bundles
 * resolved through UIAtlasManager, so the component needs at least five slots. Slots 0 and 2 share
 * one sprite and slots 1 and 3 share another. Slot 4 is loaded from a different bundle than the
 * first four.
 */
using UnityEngine;

public class UINewStonePay_melnorio : MonoBehaviour
{
    public UIImgHuanPi_melnorio huanPi_Melnorio;

    private void Awake()
    {
        huanPi_Melnorio.images[0].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(
            SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uipet"), "btn_t_56");
        huanPi_Melnorio.images[1].image.sprite= SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(
            SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uipet"), "btn_t_55");
        huanPi_Melnorio.images[2].image.sprite= SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(
            SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uipet"), "btn_t_56");
        huanPi_Melnorio.images[3].image.sprite= SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(
            SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uipet"), "btn_t_55");
        huanPi_Melnorio.images[4].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(
            SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uipaycn"), "ccc");
    }
}
