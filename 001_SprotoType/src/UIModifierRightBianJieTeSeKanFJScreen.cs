/*
 * Drives a one-key watch panel with five slots. ShowMM finds the role's pets whose petId appears
 * in the eatSpriteStonePet config, writes their name and level into slot petIndex-1, and records
 * them in MM keyed by petIndex. Each ShowDepot method rebuilds one dropdown from the
 * MMWatchOneKeyCost config and resets its choice to 0. OnClickDropDownItem files each chosen index
 * under its dropdown's sign. It is reached both through the global event and by direct calls after
 * each build. The button sends one SendOneKeyMMWatch per recorded pet, using its slot's index plus
 * one. Everything is rebuilt when OnWaiGuaRole fires.
 */
using System.Collections.Generic;
using Data;
using SprotoType;
using TMPro;
using UnityEngine.Events;

/// <summary>
/// Inspector-bound widgets for the five slots. dropDowns is read at indices 0 to 4, and the label
/// lists are read at petIndex-1.
/// </summary>
public class UIModifierRightBianJieTeSeKanFJCtrl : UISubCtrlBase
{
    public List<CommonNewDuoDropDown> dropDowns;
    public List<TextMeshProUGUI> txtName;
    public List<TextMeshProUGUI> txtLevels;
    public UnityEngine.UI.Button btn;

}
public class UIModifierRightBianJieTeSeKanFJScreen : SubScreenBase
{
    private UIModifierRightBianJieTeSeKanFJCtrl m_Ctrl;
    private CommonNewDuoDropDownScreen CommonNewDuoDropDownScreen1;
    /// <summary>
    /// Each dropDownN holds the zero-based choice of slot N. It is sent as dropDownN + 1, so the
    /// first entry goes out as 1.
    /// </summary>
    private int dropDown1;
    private CommonNewDuoDropDownScreen CommonNewDuoDropDownScreen2;
    private int dropDown2;
    private CommonNewDuoDropDownScreen CommonNewDuoDropDownScreen3;
    private int dropDown3;
    private CommonNewDuoDropDownScreen CommonNewDuoDropDownScreen4;
    private int dropDown4;
    private CommonNewDuoDropDownScreen CommonNewDuoDropDownScreen5;
    private int dropDown5;
    private Role role;
    /// <summary>
    /// Read once, when the screen object is constructed. A later config change does not reach
    /// dropdowns rebuilt by OnWaiGuaRole.
    /// </summary>
    private List<familyBattleReward> rewards = Common.m_Configs.GetConfig().MMWatchOneKeyCost;
    /// <summary>
    /// Cleared and refilled by ShowMM. A pet whose petIndex repeats overwrites the earlier entry.
    /// </summary>
    private Dictionary<long, SprotoType.PetInfo> MM = new Dictionary<long, SprotoType.PetInfo>();
    public UIModifierRightBianJieTeSeKanFJScreen(UISubCtrlBase _ctrl, ScreenParameter parameter) : base(_ctrl, parameter)
    {
    }

    protected override void OnInit()
    {
        base.OnInit();
        m_Ctrl = ctrl as UIModifierRightBianJieTeSeKanFJCtrl;
        InitEvent();
        InitScreen();
    }

    private void InitEvent()
    {
        EventManager.OnWaiGuaRole.AddEventListener(OnWaiGuaRole);
        EventManager.OnClickDropDownItem.AddEventListener(OnClickDropDownItem);
        m_Ctrl.btn.onClick.AddListener(()=>
        {
            // Only keys 1 to 5 reach a case, so a pet with any other petIndex sends nothing.
            // Example: MM has key 2 and dropDown2 is 1, which sends SendOneKeyMMWatch(2, 2, rid).
            if(MM != null && MM.Count > 0)
            {
                foreach(var item in MM)
                {
                    switch (item.Key)
                    {
                        case 1:
                            ClientSendProtocolMsg.SendOneKeyMMWatch(item.Key, dropDown1 + 1, role.roleAttr.rid);
                            break;
                        case 2:
                            ClientSendProtocolMsg.SendOneKeyMMWatch(item.Key, dropDown2 + 1, role.roleAttr.rid);
                            break;
                        case 3:
                            ClientSendProtocolMsg.SendOneKeyMMWatch(item.Key, dropDown3 + 1, role.roleAttr.rid);
                            break;
                        case 4:
                            ClientSendProtocolMsg.SendOneKeyMMWatch(item.Key, dropDown4 + 1, role.roleAttr.rid);
                            break;
                        case 5:
                            ClientSendProtocolMsg.SendOneKeyMMWatch(item.Key, dropDown5 + 1, role.roleAttr.rid);
                            break;
                    }
                }               
            }
        });
    }

    private void InitScreen()
    {
        UIModifierScreen uIModifierScreen = ctrl.parentScreen as UIModifierScreen;
        role = uIModifierScreen.role;
        // ShowMM and ShowDepot1 return early when role is null. ShowDepot2 to ShowDepot5 still
        // build their dropdowns.
        ShowMM();
        ShowDepot1();
        ShowDepot2();
        ShowDepot3();
        ShowDepot4();
        ShowDepot5();
    }

    private void ShowDepot1()
    {
        if (role == null)
            return;
        // The selection is always 0, so every rebuild discards the user's earlier choice for this
        // slot.
        int sel = 0;
        var itemList = new List<string>();
        if (rewards != null && rewards.Count > 0)
        {
            for (int i = 0; i < rewards.Count; i++)
            {             
                // Each entry is the currency name followed by "_" and the amount. A cost of 50 in
                // some currency therefore reads "<name>_50". The list index matches the rewards
                // index.
                var content = StringUtil.CurrecyToName((ECurrecyType)rewards[i].currencyType) + "_" + rewards[i].currencyValue;
                itemList.Add(content);
            }
        }
        else
        {
            // A null or empty cost config yields one localized placeholder entry, so the dropdown
            // is never empty.
            itemList.Add(LanguageUtil.GetLanguageMsgByID(40000000009));
        }
        dropDown1 = sel;
        // The sign "dropDownMM1" is what OnClickDropDownItem matches on, so the two strings must
        // stay identical.
        var paramData = new CommonNewDropDownScreenParam(itemList, dropDown1, true, XiaLaType.DuoKuang1, "dropDownMM1");
        if (CommonNewDuoDropDownScreen1 != null)
        {
            // The previous dropdown screen is destroyed before a new one is built on the same
            // widget, so a refresh does not leave two instances behind.
            CommonNewDuoDropDownScreen1.Destroy();
        }
        CommonNewDuoDropDownScreen1 = new CommonNewDuoDropDownScreen(m_Ctrl.dropDowns[0], paramData);
        CommonNewDuoDropDownScreen1.Init();
        // Calls the handler directly with the initial index, so dropDown1 is set through the same
        // path the event uses.
        OnClickDropDownItem("", sel, false, "dropDownMM1");
    }

    private void ShowDepot2()
    {
        int sel = 0;
        var itemList = new List<string>();
        if (rewards != null && rewards.Count > 0)
        {
            for (int i = 0; i < rewards.Count; i++)
            {
                var content = StringUtil.CurrecyToName((ECurrecyType)rewards[i].currencyType) + "_" + rewards[i].currencyValue;
                itemList.Add(content);
            }
        }
        else
        {
            itemList.Add(LanguageUtil.GetLanguageMsgByID(40000000009));
        }
        dropDown2 = sel;
        var paramData = new CommonNewDropDownScreenParam(itemList, dropDown2, true, XiaLaType.DuoKuang1, "dropDownMM2");
        if (CommonNewDuoDropDownScreen2 != null)
        {
            CommonNewDuoDropDownScreen2.Destroy();
        }
        CommonNewDuoDropDownScreen2 = new CommonNewDuoDropDownScreen(m_Ctrl.dropDowns[1], paramData);
        CommonNewDuoDropDownScreen2.Init();
        OnClickDropDownItem("", sel, false, "dropDownMM2");
    }

    private void ShowDepot3()
    {
        int sel = 0;
        var itemList = new List<string>();
        if (rewards != null && rewards.Count > 0)
        {
            for (int i = 0; i < rewards.Count; i++)
            {
                var content = StringUtil.CurrecyToName((ECurrecyType)rewards[i].currencyType) + "_" + rewards[i].currencyValue;
                itemList.Add(content);
            }
        }
        else
        {
            itemList.Add(LanguageUtil.GetLanguageMsgByID(40000000009));
        }
        dropDown3 = sel;
        var paramData = new CommonNewDropDownScreenParam(itemList, dropDown3, true, XiaLaType.DuoKuang1, "dropDownMM3");
        if (CommonNewDuoDropDownScreen3 != null)
        {
            CommonNewDuoDropDownScreen3.Destroy();
        }
        CommonNewDuoDropDownScreen3 = new CommonNewDuoDropDownScreen(m_Ctrl.dropDowns[2], paramData);
        CommonNewDuoDropDownScreen3.Init();
        OnClickDropDownItem("", sel, false, "dropDownMM3");
    }

    private void ShowDepot4()
    {
        int sel = 0;
        var itemList = new List<string>();
        if (rewards != null && rewards.Count > 0)
        {
            for (int i = 0; i < rewards.Count; i++)
            {
                var content = StringUtil.CurrecyToName((ECurrecyType)rewards[i].currencyType) + "_" + rewards[i].currencyValue;
                itemList.Add(content);
            }
        }
        else
        {
            itemList.Add(LanguageUtil.GetLanguageMsgByID(40000000009));
        }
        dropDown4 = sel;
        var paramData = new CommonNewDropDownScreenParam(itemList, dropDown4, true, XiaLaType.DuoKuang1, "dropDownMM4");
        if (CommonNewDuoDropDownScreen4 != null)
        {
            CommonNewDuoDropDownScreen4.Destroy();
        }
        CommonNewDuoDropDownScreen4 = new CommonNewDuoDropDownScreen(m_Ctrl.dropDowns[3], paramData);
        CommonNewDuoDropDownScreen4.Init();
        OnClickDropDownItem("", sel, false, "dropDownMM4");
    }
    private void ShowDepot5()
    {
        int sel = 0;
        var itemList = new List<string>();
        if (rewards != null && rewards.Count > 0)
        {
            for (int i = 0; i < rewards.Count; i++)
            {
                var content = StringUtil.CurrecyToName((ECurrecyType)rewards[i].currencyType) + "_" + rewards[i].currencyValue;
                itemList.Add(content);
            }
        }
        else
        {
            itemList.Add(LanguageUtil.GetLanguageMsgByID(40000000009));
        }
        dropDown5 = sel;
        var paramData = new CommonNewDropDownScreenParam(itemList, dropDown5, true, XiaLaType.DuoKuang1, "dropDownMM5");
        if (CommonNewDuoDropDownScreen5 != null)
        {
            CommonNewDuoDropDownScreen5.Destroy();
        }
        CommonNewDuoDropDownScreen5 = new CommonNewDuoDropDownScreen(m_Ctrl.dropDowns[4], paramData);
        CommonNewDuoDropDownScreen5.Init();
        OnClickDropDownItem("", sel, false, "dropDownMM5");
    }


    /// <summary>
    /// One handler serves all five dropdowns and any other dropdown that raises the global event. A
    /// sign that matches none of the five changes nothing.
    /// </summary>
    private void OnClickDropDownItem(string content, int index, bool isLock, string sign)
    {
        if (sign == "dropDownMM1")
        {
            dropDown1 = index;
        }
        if (sign == "dropDownMM2")
        {
            dropDown2 = index;
        }
        if (sign == "dropDownMM3")
        {
            dropDown3 = index;
        }
        if (sign == "dropDownMM4")
        {
            dropDown4 = index;
        }
        if (sign == "dropDownMM5")
        {
            dropDown5 = index;
        }
    }

    private void ShowMM()
    {
        if (role == null)
            return;
        var ids = Common.m_Configs.GetConfig().eatSpriteStonePet;
        foreach (var t in m_Ctrl.txtName)
        {
            // Every slot first gets a default name and level text. Slots with no matching pet keep
            // these defaults.
            t.text = SingletonTemplate<DataManager>.Instance.GetPetNameById(1479);
        }
        
        foreach(var t in m_Ctrl.txtLevels)
        {
            t.text = LanguageUtil.GetLanguageMsgByID(70445);
        }
        List<SprotoType.PetInfo> petInfos = new List<SprotoType.PetInfo>();
        petInfos.AddRange(role.petInfos.Values);
        MM.Clear();
        if (petInfos != null && petInfos.Count > 0)
        {
            foreach (var item in petInfos)
            {
                if (ids.Contains((int)item.petId))
                {
                    // petIndex is one-based. A pet with petIndex 3 writes txtLevels[2] and
                    // txtName[2], so petIndex must fall within the label lists.
                    m_Ctrl.txtLevels[(int)item.petIndex - 1].text = LanguageUtil.GetLanguageMsgByID(71101, 0, item.level.ToString());
                    m_Ctrl.txtName[(int)item.petIndex - 1].text = Singleton<PetLogic>.Instance.GetPetName(item.petIndex, role.roleAttr.rid);
                    // Only pets that pass the config id check are stored, so the button sends only
                    // for these.
                    MM[item.petIndex] = item;
                }
            }
        }
    }
    private void OnWaiGuaRole(Role _role)
    {
        role = _role;
        // ShowMM runs first so that MM and the labels match the new role. The five dropdowns are
        // then rebuilt with their choices reset to 0.
        ShowMM();
        ShowDepot1();
        ShowDepot2();
        ShowDepot3();
        ShowDepot4();
        ShowDepot5();
    }
    protected override void OnDestroy()
    {
        base.OnDestroy();
        // The dropdown screens created by ShowDepot are not destroyed in this method.
        EventManager.OnWaiGuaRole.RemoveListener(OnWaiGuaRole);
        EventManager.OnClickDropDownItem.RemoveListener(OnClickDropDownItem);
    }
}
