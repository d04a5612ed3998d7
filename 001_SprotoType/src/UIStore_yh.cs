/*
 * On Awake, sets the first huanPi_Yh image to the img_anse-TONGYONG sprite from the uispr_uistore
 * bundle.
 */
using UnityEngine;

public class UIStore_yh : MonoBehaviour
{
    public UIImgHuanPi_yh huanPi_Yh;
    private void Awake()
    {
        huanPi_Yh.images[0].image.sprite = 
            SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(
            SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uistore")
            , "img_anse-TONGYONG");
    }
}
