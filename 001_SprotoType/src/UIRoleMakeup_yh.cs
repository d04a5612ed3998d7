/*
 * Sets the reskin panel's images when the component wakes. Slot 0 gets the title sprite and slots
 * 1 to 7 all get one shared second sprite. Each sprite is loaded from the asset bundle whose name
 * UIAtlasManager resolves for the role makeup atlas.
 */
using UnityEngine;
using UnityEngine.UI;

public class UIRoleMakeup_yh : MonoBehaviour
{
    //换皮面板
    public UIImgHuanPi_yh huanPi_Yh;

    private void Awake()
    {
        //换皮面板 加载图片资源
        huanPi_Yh.images[0].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uirolemakeup"), "img_biaoti");
        huanPi_Yh.images[1].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uirolemakeup"), "img_zhuangban-shengzi");
        huanPi_Yh.images[2].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uirolemakeup"), "img_zhuangban-shengzi");
        huanPi_Yh.images[3].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uirolemakeup"), "img_zhuangban-shengzi");
        huanPi_Yh.images[4].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uirolemakeup"), "img_zhuangban-shengzi");
        huanPi_Yh.images[5].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uirolemakeup"), "img_zhuangban-shengzi");
        huanPi_Yh.images[6].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uirolemakeup"), "img_zhuangban-shengzi");
        huanPi_Yh.images[7].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uirolemakeup"), "img_zhuangban-shengzi");
    }


}
