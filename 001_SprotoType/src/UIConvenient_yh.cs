/*
 * MonoBehaviour on the prefab's extension part. In Awake it reskins two slots from uispr_more and
 * rebinds btn so that a click opens UITaskInfoScreen.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// 便捷入口的扩展部分的UI绑定类，应用于veNew.prefab中
/// </summary>
public class UIConvenient_yh : MonoBehaviour
{
    //便捷菜单扩展部分的换皮处理
    public UIImgHuanPi_yh huanPi_Yh;

    //任务按钮的原生资源
    public Button btn;

    private void Awake()
    {
        //对七彩任务的换皮处理
        huanPi_Yh.images[0].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_more"), "img_gengduo_kuang");
        huanPi_Yh.images[1].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_more"), "img_gengduo_renwu");


        // Clears listeners previously added from script, so only the handler below fires from
        // code; listeners set in the Inspector are not removed by this call.
        btn.onClick.RemoveAllListeners();
        btn.onClick.AddListener(() => {
            //准备打开七彩任务的界面
            SingletonMono<GameUIManager>.Instance.OpenUI<UITaskInfoScreen>();
        });

    }

}
