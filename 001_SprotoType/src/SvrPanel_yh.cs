/*
 * On Awake, puts the img_denglu_ziti_di sprite from the uispr_svrpanel bundle into the first skin
 * image.
 */
using UnityEngine;
using UnityEngine.UI;

public class SvrPanel_yh : MonoBehaviour
{
    public UIImgHuanPi_yh huanPi_Yh;

    private void Awake()
    {
        huanPi_Yh.images[0].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(
            SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_svrpanel"), "img_denglu_ziti_di");

    }
}
