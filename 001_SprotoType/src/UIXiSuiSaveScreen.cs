/*
 * Confirms saving one chosen record. It shows the record's four values and lists each cost from
 * petAttr.PetAttrRandRequire. On btnOk it checks those costs before sending SendpetRandAttrSet
 * with the pet index, the 1-based record index and the role id. InitScreen walks the requirement
 * list twice: first to decide which of the two containers to show, then to clone a currency text
 * or an item row for each cost. IsHave applies the same three conditions as the display loop, so
 * each shown cost is also checked. OnInit relies on the control bound in OnLoadSuccessed.
 */
using UnityEngine;
using UnityEngine.UI;
using TMPro;
using SprotoType;
using Data;
/// <summary>
/// 界面参数
/// </summary>
public class UIXiSuiSaveScreenParameter : ScreenParameter
{
    public PetInfo petInfo;
    public Role role;
    /// <summary>
    /// 1-based position of the chosen record, sent as is in the set request; petRand is that
    /// record.
    /// </summary>
    public int index;
    public petRandAttrGetRecordInfo petRand;
    public PetAttrRandDefine petAttr;
    public UIXiSuiSaveScreenParameter(PetInfo _petInfo, int _index,PetAttrRandDefine _petAttr, petRandAttrGetRecordInfo _petRand, Role _role)
    {
        petInfo = _petInfo;
        role = _role;
        index = _index;
        petRand = _petRand;
        petAttr = _petAttr;
    }
}
public class UIXiSuiSaveScreen : ScreenBase
{
    private UIXiSuiSaveCtrl m_Ctrl;
    private UIXiSuiSaveScreenParameter m_Param;
    public UIXiSuiSaveScreen(ScreenParameter parameter) : base("UIXiSuiSave", parameter)
    {
    }

    protected override void OnLoadSuccessed()
    {
        base.OnLoadSuccessed();
        m_Ctrl = ctrl as UIXiSuiSaveCtrl;
        OnHuanPi();
    }

    /// <summary>
    /// Fills twelve huanPi.images slots by position with fixed sprites, so the prefab must list at
    /// least twelve images in this order.
    /// </summary>
    private void OnHuanPi()
    {
        m_Ctrl.huanPi.images[0].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public_big"), "img_bg15");
        m_Ctrl.huanPi.images[1].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "img_bg15-2");
        m_Ctrl.huanPi.images[2].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "btn_3");
        m_Ctrl.huanPi.images[3].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_petxishui"), "img_paihangbang_zhuangsh2");
        m_Ctrl.huanPi.images[4].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "img_renwushuxing_shengming");
        m_Ctrl.huanPi.images[5].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "img_renwushuxing_gongji");
        m_Ctrl.huanPi.images[6].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "img_renwushuxing_fangyu");
        m_Ctrl.huanPi.images[7].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "img_renwushuxing_mingjie");
        m_Ctrl.huanPi.images[8].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_petxishui"), "img_paihangbang_zhuangsh2");
        m_Ctrl.huanPi.images[9].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "img_touxiang_kong");
        m_Ctrl.huanPi.images[10].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "img_touxiang");
        m_Ctrl.huanPi.images[11].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "btn_131_1");
    }

    protected override void OnInit()
    {
        base.OnInit();
        m_Param = param as UIXiSuiSaveScreenParameter;
        InitEvent();
        InitScreen();
    }

    private void InitEvent()
    {
        RegisterScreenClose(m_Ctrl.btnClose);
        m_Ctrl.btnOk.onClick.AddListener(delegate
         {
             // On result 0 the request is sent and this screen closes, while the list screen
             // closes on the server reply. Result 1 shows a roll tip with message 70678 and result
             // 2 one with 14008, and the screen stays open.
             int is_have = IsHave();
             if (is_have == 0)
             {
                 ClientSendProtocolMsg.SendpetRandAttrSet(m_Param.petInfo.petIndex, m_Param.index, m_Param.role.roleAttr.rid);
                 CloseSelf();
             }
             else if (is_have == 1)
             {
                 string text = LanguageUtil.GetLanguageMsgByID(70678);
                 UITool.ShowRollTipMsgBox(text, true);
             }
             else if (is_have == 2)
             {
                 string text = LanguageUtil.GetLanguageMsgByID(14008);
                 UITool.ShowRollTipMsgBox(text, true);
             }
         });
    }

    private void InitScreen()
    {
        m_Ctrl.txts[0].text = m_Param.petRand.hp.ToString();
        m_Ctrl.txts[1].text = m_Param.petRand.gj.ToString();
        m_Ctrl.txts[2].text = m_Param.petRand.fy.ToString();
        m_Ctrl.txts[3].text = m_Param.petRand.mj.ToString();
        // The flags only pick which containers are visible: trans2 for currency costs, trans for
        // items; one entry can set both.
        bool is_cost = false;
        bool is_item = false;
        foreach (var info in m_Param.petAttr.PetAttrRandRequire)
        {
            // currencyValue is a fixed amount, while payValue is scaled by the pet's score; an
            // entry with both yields two currency texts.
            if ((int)info.currencyType > 0 && info.currencyValue > 0)
            {
                is_cost = true;
            }
            if ((int)info.currencyType > 0 && info.payValue > 0)
            {
                is_cost = true;
            }
            if (info.itemId > 0)
            {
                is_item = true;
            }
        }
        m_Ctrl.trans.SetActiveEx(is_item);
        m_Ctrl.trans2.SetActiveEx(is_cost);
        // The templates are hidden so only the clones made below appear.
        m_Ctrl.txtHuobi.SetActiveEx(false);
        m_Ctrl.itemCtrl.SetActiveEx(false);
        // Emptying both containers first means they hold only the clones added below.
        m_Ctrl.trans.DelChildren();
        m_Ctrl.trans2.DelChildren();
        foreach (var info in m_Param.petAttr.PetAttrRandRequire)
        {
            if ((int)info.currencyType > 0 && info.currencyValue > 0)
            {
                TextMeshProUGUI txt1 = GameObject.Instantiate(m_Ctrl.txtHuobi, m_Ctrl.trans2);
                txt1.text = StringUtil.CurrecyToString((ECurrecyType)info.currencyType, info.currencyValue, 24);
                txt1.SetActiveEx(true);
            }
            if ((int)info.currencyType > 0 && info.payValue > 0)
            {
                TextMeshProUGUI txt1 = GameObject.Instantiate(m_Ctrl.txtHuobi, m_Ctrl.trans2);
                // Rounded up; for example, payValue 0.5 with score 7 gives 3.5, shown as 4.
                int payCost = (int)Mathf.Ceil(info.payValue*m_Param.petInfo.score);
                txt1.text = StringUtil.CurrecyToString((ECurrecyType)info.currencyType, payCost, 24);
                txt1.SetActiveEx(true);
            }
            if (info.itemId > 0)
            {
                // Item rows compare the owned count against itemNum.
                UIXiSuiSaveItemCtrl itemCtrl1 = GameObject.Instantiate(m_Ctrl.itemCtrl, m_Ctrl.trans);
                UIXiSuiSaveItemScreen itemScreen1 = new UIXiSuiSaveItemScreen(itemCtrl1, null);
                itemScreen1.Init();
                itemScreen1.Updata(info.itemId, info.itemNum);
                itemCtrl1.SetActiveEx(true);
            }
        }
    }

    /// <summary>
    /// 0材料足够，1货币不足，2材料不足
    /// </summary>
    /// <returns></returns>
    private int IsHave()
    {
        // Returns at the first requirement that fails, in list order. Within one entry the fixed
        // currency is checked first, then the scaled one, then the item, so an entry short on both
        // currency and items reports 1.
        int result = 0;
        foreach (var info in m_Param.petAttr.PetAttrRandRequire)
        {
            if ((int)info.currencyType > 0 && info.currencyValue > 0)
            {
                // GetCurrency returning false for this amount counts as currency short.
                if (!SingletonTemplate<DataManager>.Instance.GetCurrency((ECurrecyType)info.currencyType, info.currencyValue, m_Param.role.roleAttr.rid))
                {
                    return 1;
                }
            }
            if ((int)info.currencyType > 0 && info.payValue > 0)
            {
                // Uses the same rounding as the displayed cost, so the check matches the number
                // shown.
                int payCost = (int)Mathf.Ceil(info.payValue * m_Param.petInfo.score);
                if (!SingletonTemplate<DataManager>.Instance.GetCurrency((ECurrecyType)info.currencyType, payCost, m_Param.role.roleAttr.rid))
                {
                    return 1;
                }
            }
            // Owning fewer than itemNum, for example 2 of 3, returns 2.
            if (info.itemId > 0 && Singleton<ItemLogic>.Instance.GetItemCount(info.itemId) < info.itemNum)
            {
                return 2;
            }
        }
        // Reached only when every requirement passes, including for an empty list, giving 0.
        return result;
    }
}
