/*
 * On Awake, loads the message background sprite into the first huanPi_Yh image slot.
 */
using UnityEngine;

public class UIMessage_yh : MonoBehaviour
{
    public UIImgHuanPi_yh huanPi_Yh;
    private void Awake()
    {
        huanPi_Yh.images[0].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_message"), "img_bg-TONGYONG");
    }
}
