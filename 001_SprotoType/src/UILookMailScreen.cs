/*
 * Read-only view of one message's attachments. OnInit writes the body and name texts from the
 * parameter and requests the message's things by uid and message index. The reply turns items,
 * then pets, into one list of UILookMailInfo wrappers shown by a recycling layout. The OK button
 * and the close button both just close the screen, and OnClose removes the response handler.
 */
using System.Collections.Generic;
using DG.Tweening;
using SprotoType;
using Unity.Mathematics;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using TMPro;
using UnityEngine.Events;
public class UILookMailScreen : ScreenBase
{
    private UILookMailCtrl m_Ctrl;
    private UILookMailScreenParameter m_Param;
    /// <summary>
    /// One wrapper per attachment, items first and then pets; this list backs the layout cells.
    /// </summary>
    private List<UILookMailInfo> mailInfos = new List<UILookMailInfo>();

    public UILookMailScreen(ScreenParameter parameter) : base("UILookMail", parameter)
    {
        
    }

    protected override void OnLoadSuccessed()
    {
        base.OnLoadSuccessed();
        m_Ctrl = ctrl as UILookMailCtrl;
        OnHuanPi();
    }

    private void OnHuanPi()
    {
        m_Ctrl.huanPi.images[0].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_tanchuang"),
            "img_tangchuang");
        m_Ctrl.huanPi.images[1].image.sprite=UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_tanchuang"),
            "img_biaotikuang");
        m_Ctrl.huanPi.images[2].image.sprite=UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"),
            "btn_3");
        m_Ctrl.huanPi.images[3].image.sprite=UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_tanchuang"),
            "img_zhuangshi_paihangbang1");
        m_Ctrl.huanPi.images[4].image.sprite=UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_tanchuang"),
            "img_beibao-wuping");
        m_Ctrl.huanPi.images[5].image.sprite=UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_tanchuang"),
            "img_lock");
        m_Ctrl.huanPi.images[6].image.sprite=UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"),
            "img_touxiang_dibu");
        m_Ctrl.huanPi.images[7].image.sprite=UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"),
            "img_touxiang");
        m_Ctrl.huanPi.images[8].image.sprite=UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"),
            "btn_6_big");
        m_Ctrl.huanPi.images[9].image.sprite=UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public_big"),
            "img_lineshitou23");
    }

    protected override void OnInit()
    {
        base.OnInit();
        m_Param = param as UILookMailScreenParameter;
        InitEvent();
        InitScreen();
        // Texts come straight from the parameter, so they show before the server replies.
        m_Ctrl.txtinfo.text = m_Param.info;
        m_Ctrl.txtName.text = m_Param.txtName;
        // Sent after InitEvent has registered OnNewFrendThingsInfo, so the reply has a handler.
        ClientSendProtocolMsg.SendGetNewFrendThingsInfo(m_Param.uid, m_Param.msgUniqueIndex);  
    }

 
    #region event

    private void InitEvent()
    {
        RegisterScreenClose(m_Ctrl.btnClose);
        EventManager.RegSprotoEvent<NewEmail_GetNewFrendThingsInfo.response>(OnNewFrendThingsInfo);
        // OK closes the screen without sending anything.
        m_Ctrl.btnOk.onClick.AddListener((() =>
        {
            CloseSelf();
        }));
    }

    #endregion
    
    #region ui
    private void InitScreen()
    {
        m_Ctrl.reuseLayout.cellScreenBase = typeof(UILookMailItemScreen);
        m_Ctrl.reuseLayout.onUpdateCell = OnUpdate;
        // The layout shows nothing until the reply sets a count.
        m_Ctrl.reuseLayout.cellCount = 0;
    }

    /// <summary>
    /// Passes the wrapper at this index to the item cell, which receives either an item or a pet
    /// entry.
    /// </summary>
    void OnUpdate(SubScreenBase subScreen, int index)
    {
        (subScreen as UILookMailItemScreen).Updata(mailInfos[index]);
    }

    private void OnNewFrendThingsInfo(NewEmail_GetNewFrendThingsInfo.response response)
    {
        mailInfos.Clear();
        // A null or unsuccessful reply leaves mailInfos empty, and the layout rebuilds with zero
        // cells.
        if (response != null && response.isOK)
        {
            if (response.itemInfoList != null&&response.itemInfoList.Count>0)
            {
                foreach (var item in response.itemInfoList.Values)
                {
                    // Each wrapper gets exactly one field set; the other stays null.
                    UILookMailInfo uiLookMailInfo = new UILookMailInfo();
                    uiLookMailInfo.itemInfo=item;
                    mailInfos.Add(uiLookMailInfo);
                }
            }

            if (response.petInfoList != null&&response.petInfoList.Count>0)
            {
                foreach (var item in response.petInfoList.Values)
                {
                    UILookMailInfo uiLookMailInfo = new UILookMailInfo();
                    uiLookMailInfo.petInfo=item;
                    mailInfos.Add(uiLookMailInfo);
                }
            }
        }
        // The count is items plus pets. For example, 2 items and 1 pet give 3 cells: indices 0 and
        // 1 are items, and index 2 is the pet.
        m_Ctrl.reuseLayout.cellCount = mailInfos.Count;
        m_Ctrl.reuseLayout.Rebuild();
    }
    #endregion

    

    protected override void OnClose()
    {
        base.OnClose();
        EventManager.UnRegSprotoEvent<NewEmail_GetNewFrendThingsInfo.response>(OnNewFrendThingsInfo);
    }
}

/// <summary>
/// Holds one attachment for a look-mail cell; the code that fills it sets either itemInfo or
/// petInfo, never both.
/// </summary>
public class UILookMailInfo
{
   public ItemInfo itemInfo;
   public PetInfo petInfo;

}
