/*
 * Shows the buy or sell history of a shop in a recycling list. Each tab toggle asks the server for
 * records, choosing the request code from the screen's type, and remembers in good which tab is
 * showing. When the Other_NewShopGetRecord response arrives the list is replaced and the layout
 * rebuilt, and each cell gets its record plus the type and good flag. The response handler and the
 * uirecord bundle are released in OnClose.
 */
using SprotoType;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// type selects the request codes and how rows show the good; date is passed unchanged with every
/// record request.
/// </summary>
public class UIRecordScreenParameter : ScreenParameter
{
    public int type;
    public string date;
    public UIRecordScreenParameter(int _type, string _date)
    {
        type = _type;
        date = _date;
    }
}

public class UIRecordScreen : ScreenBase
{
    private UIRecordCtrl m_Ctrl;
    private UIRecordScreenParameter m_Param;
    private List<newshopRecordInfo> newshopRecordInfos;
    /// <summary>
    /// Which tab is showing, 1 buy and 2 sell; passed to every cell so the row label matches the
    /// tab.
    /// </summary>
    int good = 1;
    public UIRecordScreen(ScreenParameter parameter)
    : base("UIRecord", parameter)
    {

    }

    protected override void OnLoadSuccessed()
    {
        base.OnLoadSuccessed();
        m_Ctrl = ctrl as UIRecordCtrl;
        OnHuanPi();
    }

    private void OnHuanPi()
    {
        // Skin sprites from the public and uirecord bundles, assigned to image slots 0 through 14
        // by index.
        m_Ctrl.huanPi.images[0].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public_big"), "img_bg15");
        m_Ctrl.huanPi.images[1].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "img_bg15-2");
        m_Ctrl.huanPi.images[2].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "btn_3");

        m_Ctrl.huanPi.images[3].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uirecord"), "btn_63");
        m_Ctrl.huanPi.images[4].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uirecord"), "btn_62");

        m_Ctrl.huanPi.images[5].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uirecord"), "btn_63");
        m_Ctrl.huanPi.images[6].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uirecord"), "btn_62");

        m_Ctrl.huanPi.images[7].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uirecord"), "img_jiaoyisuo_aoxian2");

        m_Ctrl.huanPi.images[8].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uirecord"), "img_zuzhan_dikuang");
        m_Ctrl.huanPi.images[9].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "img_touxiang_dibu");
        m_Ctrl.huanPi.images[10].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "img_touxiang");
        m_Ctrl.huanPi.images[11].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uirecord"), "img_beibao-wuping");

        m_Ctrl.huanPi.images[12].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "img_lock");
        m_Ctrl.huanPi.images[13].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uirecord"), "img_renwushuxing-shuzhikuang3");
        m_Ctrl.huanPi.images[14].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "stone");
    }

    protected override void OnInit()
    {
        base.OnInit();
        m_Param = param as UIRecordScreenParameter;

        // Listeners are registered before togBuy is switched on, so if that switch raises
        // onValueChanged the first buy request goes out with a listener in place.
        InitEvent();
        InitScreen();

        m_Ctrl.togBuy.NewIsOn = true;
    }

    private void InitEvent()
    {
        RegisterScreenClose(m_Ctrl.btnClose);

        EventManager.RegSprotoEvent<Other_NewShopGetRecord.response>(NewShopGetRecord);

        m_Ctrl.togBuy.onValueChanged.AddListener((v) =>
        {
            if (v)
            {
                // Type 1 uses code 1 for buy and 2 for sell, every other type uses 3 and 4; e.g.
                // type 2 on the sell tab sends 4.
                if (m_Param.type == 1)
                    ClientSendProtocolMsg.SendNewShopGetRecord(1, m_Param.date);
                else
                    ClientSendProtocolMsg.SendNewShopGetRecord(3, m_Param.date);
                // good is set when the request is sent, before the response arrives.
                good= 1;
            }
        });

        m_Ctrl.togSell.onValueChanged.AddListener((v) =>
        {
            if (v)
            {
                if (m_Param.type == 1)
                    ClientSendProtocolMsg.SendNewShopGetRecord(2, m_Param.date);
                else
                    ClientSendProtocolMsg.SendNewShopGetRecord(4, m_Param.date);
                good = 2;
            }   
        });
    }

    private void InitScreen()
    {
        m_Ctrl.reuseLayout.cellScreenBase = typeof(UIRecordItemScreen);
        // Assigned with =, so only this handler fills the cells.
        m_Ctrl.reuseLayout.onUpdateCell = onUpdate;
        m_Ctrl.reuseLayout.cellCount = 0;
    }

    /// <summary>
    /// newshopRecordInfos is null until the first response, and cellCount stays 0 until then so no
    /// cell asks for data.
    /// </summary>
    private void onUpdate(SubScreenBase subScreen, int index)
    {
        ((UIRecordItemScreen)subScreen).Updata(newshopRecordInfos[index],m_Param.type,good);
    }

    private void NewShopGetRecord(Other_NewShopGetRecord.response response)
    {
        // A null response leaves the current list and layout as they are.
        if(response!=null)
        {
            newshopRecordInfos = response.newshopRecordInfoList;
            // cellCount is set from the new list before Rebuild, so onUpdate never indexes past
            // it.
            m_Ctrl.reuseLayout.cellCount = newshopRecordInfos.Count;
            m_Ctrl.reuseLayout.Rebuild(true, false, false, false);
        }      
    }

    protected override void OnClose()
    {
        base.OnClose();
        EventManager.UnRegSprotoEvent<Other_NewShopGetRecord.response>(NewShopGetRecord);
        // Releases the uirecord bundle whose sprites OnHuanPi loaded; the public bundles are not
        // recycled here.
        UIAtlasManager.Instance.RecycleUIAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uirecord"));
    }
}
