/*
 * Reskins the first image of huanPi_Yh with a public background sprite when the object wakes.
 */
using UnityEngine;
using UnityEngine.UI;

public class UIPayCN_yh : MonoBehaviour
{
    public UIImgHuanPi_yh huanPi_Yh;

    private void Awake()
    {
        huanPi_Yh.images[0].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "img_bg15-2");
    }
}
