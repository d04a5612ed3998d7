/*
 * Shows a pet's four stats (max HP, physical attack, physical defense, agility) as rows against
 * ranges from the PetAttrRandDefine, plus its score. Updata stores the pet, definition and role,
 * fills the rows, and keeps these for later use. When the registered calculation response arrives,
 * a record request is sent and awaitingRecord is set. OnpetRandAttrGetRecord is called from
 * outside with that record, and each row then shows the change from the current value. The event
 * is unregistered in OnDestroy.
 */
using System.Collections.Generic;
using UnityEngine;
using Data;
using SprotoType;

public class UIXiShuiLeftScreen : SubScreenBase
{
    private UIXiShuiLeftCtrl m_Ctrl;

    private Role role;
    private PetAttrRandDefine petAttr;
    private PetInfo petInfo;

    private List<UIXiShuiLeftItemScreen> itemScreens = new List<UIXiShuiLeftItemScreen>();

    public UIXiShuiLeftScreen(UISubCtrlBase _ctrl, ScreenParameter parameter) : base(_ctrl, parameter)
    {
    }
    protected override void OnInit()
    {
        base.OnInit();
        m_Ctrl = ctrl as UIXiShuiLeftCtrl;
        InitEvent();
        InitScreen();
    }

    private void InitEvent()
    {
        //洗髓评分计算成功广播
        EventManager.RegSprotoEvent<NewPet_petRandAttrCale.response>(OnpetRandAttrCale);
    }
    public void InitScreen()
    {
        // Dropping the cached row screens first keeps repeated calls from leaving old sub-screens
        // beside the new ones; rows are created in itemCtrls order, which the fixed indices 0 to 3
        // rely on.
        ctrl.parentScreen.ClearSubScreens<UIXiShuiLeftItemScreen>();//清除清缓存里面的
        itemScreens.Clear();
        foreach (var item in m_Ctrl.itemCtrls)
        {
            var itemScreen = ctrl.parentScreen.CreateSubScreen<UIXiShuiLeftItemScreen>(item);
            itemScreens.Add(itemScreen);
        }
    }
    public void Updata(PetInfo _petInfo, PetAttrRandDefine _petAttr, Role _role)
    {
        petInfo = _petInfo;
        petAttr = _petAttr;
        role = _role;
        List<long> aa = GetHpAtcDefAgi(_petInfo);//获取当前值
        List<string> bb = GetRandInfo(_petInfo);//获取区间
        // This needs at least four rows and four range strings; both lists are in the order HP,
        // attack, defense, agility.
        itemScreens[0].OnUpdata(aa[0],bb[0]);
        itemScreens[1].OnUpdata(aa[1],bb[1]);
        itemScreens[2].OnUpdata(aa[2],bb[2]);
        itemScreens[3].OnUpdata(aa[3],bb[3]);
        m_Ctrl.txtPf.text = LanguageUtil.GetLanguageMsgByID(70276)+"："+_petInfo.score.ToString();//评分
    }
    #region ///// EVENT/////
    private bool awaitingRecord;
    /// <summary>
    /// This uses the role stored by Updata, so Updata must have run before this event fires.
    /// </summary>
    void OnpetRandAttrCale(NewPet_petRandAttrCale.response response)
    {
        awaitingRecord = true;
        ClientSendProtocolMsg.SendpetRandAttrGetRecord(response.petIndex, role.roleAttr.rid);
    }
    petRandAttrGetRecordInfo info;
    public void OnpetRandAttrGetRecord(petRandAttrGetRecordInfo _info)
    {
        // The record is applied only if this panel asked for it; the flag is cleared either way,
        // so a later record with no new response is ignored.
        if (awaitingRecord)
        {
            info = _info;
            List<long> aa = GetHpAtcDefAgi(petInfo);//获取当前值
            List<string> bb = GetRandInfo(petInfo);//获取区间
            // The old value comes from the pet's stored stats and the new one from the record, so
            // each row shows the difference between them.
            itemScreens[0].OnUpdata(aa[0], info.hp, bb[0]);
            itemScreens[1].OnUpdata(aa[1], info.gj, bb[1]);
            itemScreens[2].OnUpdata(aa[2], info.fy, bb[2]);
            itemScreens[3].OnUpdata(aa[3], info.mj, bb[3]);
        }
        awaitingRecord = false;
    }
    /// <summary>
    /// 获取当前值
    /// </summary>
    /// <param name="_petInfo"></param>
    /// <returns></returns>
    private List<long> GetHpAtcDefAgi(PetInfo _petInfo)
    {
        List<long> list = new List<long>();
        // Each stat's fix is summed over all entries in petNewZfSave and subtracted; e.g. hpMax
        // 1200 with fixes of 50 and 30 gives 1120. Zero fixes are skipped, which leaves the sums
        // unchanged.
        if (_petInfo.HasPetNewZfSave)//洗髓珠增加值有的话要去掉
        {
            long hp = 0;
            long atc = 0;
            long def = 0;
            long agi = 0;
            // If HasPetNewZfSave is true but the map is null, the sums stay zero and the raw stats
            // are returned.
            if (_petInfo.petNewZfSave != null)
            {
                foreach (var item in _petInfo.petNewZfSave)
                {
                    if (item.Value.hpMaxFix != 0)
                    {
                        hp = hp + item.Value.hpMaxFix;
                    }
                    if (item.Value.physicalAttackFix != 0)
                    {
                        atc = atc + item.Value.physicalAttackFix;
                    }
                    if (item.Value.physicalDefenseFix != 0)
                    {
                        def = def + item.Value.physicalDefenseFix;
                    }
                    if (item.Value.agileFix != 0)
                    {
                        agi = agi + item.Value.agileFix;
                    }
                }
            }
            list.Add(_petInfo.hpMax - hp);
            list.Add(_petInfo.physicalAttack - atc);
            list.Add(_petInfo.physicalDefense - def);
            list.Add(_petInfo.agile - agi);
        }
        else
        {
            list.Add(_petInfo.hpMax);
            list.Add(_petInfo.physicalAttack);
            list.Add(_petInfo.physicalDefense);
            list.Add(_petInfo.agile);
        }
        return list;
    }

    /// <summary>
    /// 获取区间
    /// </summary>
    /// <param name="_petInfo"></param>
    /// <returns></returns>
    private List<string> GetRandInfo(PetInfo _petInfo)
    {
        List<string> list = new List<string>();
        // trans 1 uses randInfo1 and trans 2 uses randInfo2; any other value returns an empty
        // list.
        if (_petInfo.trans == 1)
        {
            list.Add(petAttr.randInfo1.hp);
            list.Add(petAttr.randInfo1.gj);
            list.Add(petAttr.randInfo1.fy);
            list.Add(petAttr.randInfo1.mj);
        }
        else if (_petInfo.trans == 2)
        {
            list.Add(petAttr.randInfo2.hp);
            list.Add(petAttr.randInfo2.gj);
            list.Add(petAttr.randInfo2.fy);
            list.Add(petAttr.randInfo2.mj);
        }
        return list;
    }

    #endregion
    protected override void OnDestroy()
    {
        base.OnDestroy();
        EventManager.UnRegSprotoEvent<NewPet_petRandAttrCale.response>(OnpetRandAttrCale);
    }
}
