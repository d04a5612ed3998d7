/*
 * Skins a HUD variant when Awake runs: it sets two sprites from the uispr_uihome bundle, then
 * binds btnTransfer to open UINewMapTransferScreen and btnQieHuan to open UISwitchRoleScreen. All
 * three serialized fields must be set in the inspector.
 */
using DG.Tweening;
using SprotoType;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Image slot 0 gets img_diqiu and slot 1 gets btn_28, so huanPi_Melnorio.images needs at least two
/// entries.
/// </summary>
public class UIHome_melnorio : MonoBehaviour
{


    public UIImgHuanPi_melnorio huanPi_Melnorio;

    public Button btnTransfer;


    public Button btnQieHuan;

    private void Awake()
    {
        huanPi_Melnorio.images[0].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uihome"), "img_diqiu");
        huanPi_Melnorio.images[1].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uihome"), "btn_28");


        InitEvent();
    }

    private void InitEvent()
    {
        // RemoveAllListeners clears only listeners added from code, so a repeated InitEvent leaves
        // one code handler per button.
        btnTransfer.onClick.RemoveAllListeners();
        btnTransfer.onClick.AddListener(() =>
        {
            SingletonMono<GameUIManager>.Instance.OpenUI<UINewMapTransferScreen>();
        });


        btnQieHuan.onClick.RemoveAllListeners();
        btnQieHuan.onClick.AddListener(() =>
        {
            SingletonMono<GameUIManager>.Instance.OpenUI<UISwitchRoleScreen>();
        });
    }



}
