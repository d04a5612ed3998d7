/*
 * Drives a role panel: Awake loads sprites from asset bundles, subscribes three EventManager
 * events and wires two buttons, and OnDestroy removes the same subscriptions. The role field
 * starts as the local Role singleton and is replaced when a role-type head event brings a
 * different rid, so both buttons then act on that role. The dressing button opens
 * UINewzhuangbanScreen. The reset button searches the bag for item 70584 and either confirms an
 * item-use request or offers to open the store. roleResult, set by OnSendUIRole, lets either flow
 * hide its m_UIRole first.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class UINewRole_melnorio : MonoBehaviour
{
    public UIImgHuanPi_melnorio huanPi_Melnorio;
    public Button btn;
    public Button btnResetAttr;

    /// <summary>
    /// Set from the singleton when the component is created; OnMessageHead may later point it at
    /// another Role fetched by rid, and nothing here sets it back.
    /// </summary>
    private Role role = Singleton<Role>.Instance;
    /// <summary>
    /// Stays null until an OnSendUIRole event arrives, which is why each use below is null-checked.
    /// </summary>
    private UIRoleResult roleResult;
    private void Awake()
    {
        // Slot indexes must match the order of huanPi_Melnorio.images. Only slot 4 loads from the
        // shared public atlas.
        huanPi_Melnorio.images[0].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_newrole")
       , "img_renwuzhanshikuang");
        huanPi_Melnorio.images[1].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_newrole")
       , "btn_127");
        huanPi_Melnorio.images[2].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_newrole")
       , "img_beijing");
        huanPi_Melnorio.images[3].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_newrole")
       , "img_beijing");
        huanPi_Melnorio.images[4].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public")
       , "btn_6_big2");
        huanPi_Melnorio.images[5].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_newrole")
       , "img_beijing");
        huanPi_Melnorio.images[6].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_newrole")
       , "img_beijing");
        huanPi_Melnorio.images[7].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_newrole")
       , "img_beijing");
        huanPi_Melnorio.images[8].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_newrole")
       , "img_beijing");
        huanPi_Melnorio.images[9].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_newrole")
       , "img_beijing");

     
        // Each handler is removed before it is added, and OnDestroy removes all three, so a
        // handler added here must also be removed there.
        EventManager.OnMessageHead.RemoveListener(OnMessageHead);
        EventManager.OnMessageHead.AddEventListener(OnMessageHead);
        EventManager.OnSendUIRole.RemoveListener(OnSendUIRole);
        EventManager.OnSendUIRole.AddEventListener(OnSendUIRole);
        EventManager.OnQianLiCZ.RemoveListener(OnQianLiCZ);
        EventManager.OnQianLiCZ.AddEventListener(OnQianLiCZ);

        // RemoveAllListeners drops callbacks already on the button, including inspector ones,
        // leaving only the lambda added below.
        btn.onClick.RemoveAllListeners();
        btn.onClick.AddListener(() =>
        {
            // The role view is hidden first when one is known, then the dressing screen opens for
            // whichever role is current at click time.
            if (roleResult != null) { roleResult.m_UIRole.SetActiveEx(false); }
            SingletonMono<GameUIManager>.Instance.OpenUI<UINewzhuangbanScreen>(new UINewzhuangbanScreenParameter(role), true);
        });

        btnResetAttr.onClick.RemoveAllListeners();
        btnResetAttr.onClick.AddListener(OnClickBtnResetAttr);
    }
    /// <summary>
    /// 监听头像点击事件
    /// </summary>
    /// <param name="rid"></param> 点击的rid
    /// <param name="obj"></param>
    /// <param name="type"></param>
    private void OnMessageHead(long rid, GameObject obj, HeadType type)
    {
        // Only role heads are handled, and clicking the head of the role already held changes
        // nothing.
        if (type != HeadType.role)
        { return; }
        if (rid == role.roleAttr.rid) { return; }
        // From here on, bag lookup and item use in OnClickBtnResetAttr use this role's rid.
        role = MultiDataMgr<Role>.GetEx(rid);
    }
    private void OnSendUIRole(UIRoleResult _roleResult)
    {
        roleResult = _roleResult;
    }
    /// <summary>
    /// 重置属性按钮事件
    /// </summary>
    private void OnClickBtnResetAttr()
    {
        Dictionary<long, ItemSet> items_Bag = SingletonTemplate<DataManager>.Instance.GetBagAllItem(role.roleAttr.rid, ItemStorge.BAG);
        // GetItem returns -1 when no matching item is found, which selects the store branch below.
        long itemIndex = GetItem(items_Bag);
        if (itemIndex != -1)     //背包有重置丹
        {
            SingletonMono<GameUIManager>.Instance.OpenUI<UIConfirmMsgBoxScreen>(new UIConfirmMsgBoxScreenParam(
            LanguageUtil.GetLanguageMsgByID(70881L),
            result => {
                //确定
                if (result == EResult.Left)
                {
                    // Only the Left result sends the request to use one item at the found
                    // itemIndex; any other result does nothing.
                    ClientSendProtocolMsg.SendItemUse(itemIndex, 1, 1009L, role.roleAttr.rid, null,false);
                }
            },
            EButtonType.B4,EButtonType.B1,
            LanguageUtil.GetLanguageMsgByID(70399L),
            LanguageUtil.GetLanguageMsgByID(70400L)
            , true), true);
        }
        else  //背包没重置丹
        {
            // Message 70320 is a format string whose placeholder is filled with text 70732, styled
            // with colour, size and outline before insertion.
            string showMsg = string.Format(LanguageUtil.GetLanguageMsgByID(70320L)
                , (StringUtil.TextStyleToString(LanguageUtil.GetLanguageMsgByID(70732L)
                    , ETextColor.C16, ETextSize.S5, ETextOutLine.O4)));
            SingletonMono<GameUIManager>.Instance.OpenUI<UIConfirmMsgBoxScreen>(new UIConfirmMsgBoxScreenParam(
                showMsg,
                  result =>
                  {
                      //确定
                      if (result == EResult.Left)
                      {
                          // As with the dressing button, the role view is hidden before the store
                          // screen opens.
                          if (roleResult != null) { roleResult.m_UIRole.SetActiveEx(false); }
                          SingletonMono<GameUIManager>.Instance.OpenUI<UINewStoreScreen>(null, true);

                      }
                  },
                  EButtonType.B4,EButtonType.B1,
                  LanguageUtil.GetLanguageMsgByID(70399L),
                  LanguageUtil.GetLanguageMsgByID(70400L),
                  true), true);
        }
    }
    /// <summary>
    /// 签礼重置
    /// </summary>
    /// <param name="show"></param>
    private void OnQianLiCZ(bool show)
    {
        // Shows or hides the reset button from the event's flag; Awake does not set its starting
        // state.
        btnResetAttr.SetActiveEx(show);
    }
    /// <summary>
    /// 获取重置丹itemIndex
    /// </summary>
    /// <param name="itemSet"></param>
    /// <returns></returns>
    private long GetItem(Dictionary<long, ItemSet> itemSet)
    {
        // Returns the itemIndex of the first entry with itemId 70584 met during enumeration, or -1
        // for an empty bag or one without it; with several such entries the choice follows
        // Dictionary order, which is not guaranteed.
        long itemIndex = -1;
        foreach (var item in itemSet)
        {
            if (item.Value.itemInfo.itemId == 70584L)
            {
                return item.Value.itemInfo.itemIndex;
            }
        }
        return itemIndex;
    }
    private void OnDestroy()
    {
        // Unsubscribing stops EventManager from calling handlers on a destroyed component.
        EventManager.OnMessageHead.RemoveListener(OnMessageHead);
        EventManager.OnSendUIRole.RemoveListener(OnSendUIRole);
        EventManager.OnQianLiCZ.RemoveListener(OnQianLiCZ);
    }
}
