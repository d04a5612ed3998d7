/*
 * When the component wakes, it sets the two skin image slots of the attached UIImgHuanPi_yh to one
 * sprite from the mailenclosure bundle.
 */
using UnityEngine;
using UnityEngine.UI;

public class UIMailEnclosure_yh : MonoBehaviour
{
    public UIImgHuanPi_yh huanPi_Yh;

    private void Awake()
    {
        huanPi_Yh.images[0].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_mailenclosure"), "img_jiaoyisuo_aoxian2");
        huanPi_Yh.images[1].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_mailenclosure"), "img_jiaoyisuo_aoxian2");
    }
}
