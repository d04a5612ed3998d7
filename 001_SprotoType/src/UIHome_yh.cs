/*
 * Skins a HUD variant when Awake runs. It sets image slot 0 to img_diqiu and places the
 * uispr_diqiu animation under btnTransfer. It then binds btnTransfer to open
 * UINewMapTransferScreen.
 */
using DG.Tweening;
using SprotoType;
using UnityEngine;
using UnityEngine.UI;

public class UIHome_yh : MonoBehaviour
{
    public UIImgHuanPi_yh huanPi_Yh;

    public Button btnTransfer;


    private void Awake()
    {
        huanPi_Yh.images[0].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uihome"), "img_diqiu");

        GameObject objXuanKuang = GameObject.Instantiate<GameObject>(SingletonTemplate<UIAtlasManager>.Instance.LoadUIObjFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_animation"), "uispr_diqiu"), btnTransfer.transform);
        // The overlay stays at the end of btnTransfer's children with the prefab's own active
        // state. It is only centred and given unit scale.
        if (objXuanKuang)
        {
            objXuanKuang.transform.localPosition = Vector3.zero;
            objXuanKuang.transform.localScale = Vector3.one;
        }

        // Clearing first leaves one code-added click handler even if InitEvent runs again.
        InitEvent();
    }

    private void InitEvent()
    {
        btnTransfer.onClick.RemoveAllListeners();
        btnTransfer.onClick.AddListener(() =>
        {
            SingletonMono<GameUIManager>.Instance.OpenUI<UINewMapTransferScreen>();
        });

    }



}
