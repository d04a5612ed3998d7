/*
 * Sets two images to the same background sprite from the feed bundle in Awake; huanPi_Yh must be
 * assigned and hold at least two images.
 */
using UnityEngine;

public class UIFeedMM_yh : MonoBehaviour
{
    public UIImgHuanPi_yh huanPi_Yh;
    void Awake()
    {
        huanPi_Yh.images[0].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_feedmm"), "bg_infor");
        huanPi_Yh.images[1].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_feedmm"), "bg_infor");
    }

}
