/*
 * Combat attribute panel: shows attack, defense and agility, each with a yellow "(+n)" for pending
 * points received on EventManager.OnJD, plus six status resistances. When DataManager.isHideRoleKx
 * is false, each resistance is the role's value plus a vitality-based extra. When it is true, each
 * is the role's value minus gem bonuses from equipped items. The panel redraws on SetRole, on
 * OnRoleInfo for the shown role, and on every OnJD broadcast.
 */
using Data;
using System.Collections.Generic;
using TMPro;
using UnityEngine.UI;

public class UIRoleNewBaseShuXingCtrl : UISubCtrlBase
{
    public TextMeshProUGUI txtDef;
    public TextMeshProUGUI txtAtk;
    public TextMeshProUGUI txtAgile;
    [UnityEngine.Space]
    [UnityEngine.Header("酒抗")]
    public TextMeshProUGUI txtDrunkResist;
    [UnityEngine.Header("毒")]
    public TextMeshProUGUI txtPoisonResist;
    [UnityEngine.Header("石抗")]
    public TextMeshProUGUI txtStoneResist;
    [UnityEngine.Header("睡眠")]
    public TextMeshProUGUI txtSleepResist;
    [UnityEngine.Header("混乱")]
    public TextMeshProUGUI txtChaosResist;
    [UnityEngine.Header("麻痹")]
    public TextMeshProUGUI txtParalysisResist;

    public Button tips;
}

public class UIRoleNewBaseShuXingScreen : SubScreenBase
{
    private UIRoleNewBaseShuXingCtrl m_Ctrl;
    private Role role = Singleton<Role>.Instance;
    /// <summary>
    /// Pending points per stat, set by OnJD; only strength, stamina and speed appear in the texts.
    /// </summary>
    private long tVitality;
    private long tStrength;
    private long tStamina;
    private long tSpeed;
    public UIRoleNewBaseShuXingScreen(UISubCtrlBase _ctrl, ScreenParameter parameter) : base(_ctrl, parameter)
    {

    }

    protected override void OnInit()
    {
        base.OnInit();
        m_Ctrl = ctrl as UIRoleNewBaseShuXingCtrl;
        InitEvent();
    }
    private void InitEvent()
    {
        EventManager.OnRoleInfo.AddEventListener(OnItemInfo);
        EventManager.OnJD.AddEventListener(OnJD);
        // Opens the manual tips screen with a fixed id.
        m_Ctrl.tips.onClick.AddListener(() =>
        {
            SingletonMono<GameUIManager>.Instance.OpenUI<UIRefineryManualTipsScreen>(new UIRefineryManualTipsScreenParameter(71283));
        });
    }

    public void SetRole(Role _role)
    {
        role = _role;
        InitBase();
    }
    private void OnItemInfo(long rid)
    {
        if(role.roleAttr.rid == rid)
        {
            InitBase();
        }
    }
    /// <summary>
    /// InitBase is not called from OnInit, so the texts keep their authored content until SetRole
    /// or an event arrives.
    /// </summary>
    private void InitBase()
    {

        // Pending strength shows beside attack, stamina beside defense and speed beside agility,
        // each only when above zero. Pending vitality is not shown here.
        if (tStrength > 0)
        {
            m_Ctrl.txtAtk.text = string.Format("{0}", string.Format("{0}<color=#FFDD00>(+{1})</color>", role.roleAttr.physicalAttack, tStrength));
        }
        else
            m_Ctrl.txtAtk.text = string.Format("{0}", role.roleAttr.physicalAttack);


        if (tStamina > 0)
        {
            m_Ctrl.txtDef.text = string.Format("{0}", string.Format("{0}<color=#FFDD00>(+{1})</color>", role.roleAttr.physicalDefense, tStamina));
        }
        else
            m_Ctrl.txtDef.text = string.Format("{0}",  role.roleAttr.physicalDefense);




        if (tSpeed > 0)
        {
            m_Ctrl.txtAgile.text = string.Format("{0}", string.Format("{0}<color=#FFDD00>(+{1})</color>", role.roleAttr.agile, tSpeed));
        }
        else
            m_Ctrl.txtAgile.text = string.Format("{0}", role.roleAttr.agile);
        if (!SingletonTemplate<DataManager>.Instance.isHideRoleKx())
        {
            // All six resistances get the same extra, vitality * 40 / 627 printed with two
            // decimals: vitality 100 gives 6.38. It uses the role's confirmed vitality, not
            // tVitality.
            m_Ctrl.txtChaosResist.text = string.Format("{0}+<color=#fff008>({1})</color>", role.roleAttr.chaosResist,
                (role.roleAttr.vitality * 40f / 627f).ToString("f2"));
            m_Ctrl.txtDrunkResist.text = string.Format("{0}+<color=#fff008>({1})</color>", role.roleAttr.drunkResist,
                (role.roleAttr.vitality * 40f / 627f).ToString("f2"));
            m_Ctrl.txtPoisonResist.text  = string.Format("{0}+<color=#fff008>({1})</color>", role.roleAttr.poisonResist,
                (role.roleAttr.vitality * 40f / 627f).ToString("f2"));

            m_Ctrl.txtSleepResist.text = string.Format("{0}+<color=#fff008>({1})</color>", role.roleAttr.sleepResist,
               (role.roleAttr.vitality * 40f / 627f).ToString("f2"));
            m_Ctrl.txtStoneResist.text = string.Format("{0}+<color=#fff008>({1})</color>", role.roleAttr.stoneResist,
               (role.roleAttr.vitality * 40f / 627f).ToString("f2"));
            m_Ctrl.txtParalysisResist.text = string.Format("{0}+<color=#fff008>({1})</color>", role.roleAttr.paralysisResist,
               (role.roleAttr.vitality * 40f / 627f).ToString("f2"));
        }
        else
        {
            // Starts from the role's totals and removes the gem contributions of equipped items,
            // so the shown values leave those out.
            long chaosResist = role.roleAttr.chaosResist;
            long drunkResist = role.roleAttr.drunkResist;
            long poisonResist = role.roleAttr.poisonResist;
            long sleepResist = role.roleAttr.sleepResist;
            long stoneResist = role.roleAttr.stoneResist;
            long paralysisResist = role.roleAttr.paralysisResist;
            List<int> kxTypeList = Common.m_Configs.GetConfig().KxSeeItemTypeList;
            // Walks ten storage slots whose enum values follow ItemStorge.WEAPON consecutively,
            // looking only at the first item in each.
            for (int i = 0; i < 10; i++)
            {
                var itemInfos = SingletonTemplate<DataManager>.Instance.GetBagNewItemData((ItemStorge)((int)ItemStorge.WEAPON + i), role.roleAttr.rid);
                if (itemInfos != null && itemInfos.Count > 0)
                {
                    var itemDefine = Common.m_Configs.GetItemByID(itemInfos[0].itemId);
                    if (itemDefine != null)
                    {
                        // Items whose type is in KxSeeItemTypeList are skipped, so their
                        // contributions stay in the totals. A null list skips nothing.
                        bool look = true;
                        if(kxTypeList!=null)
                        {
                            for (int j = 0; j < kxTypeList.Count; j++)
                            {
                                if(itemDefine.type== kxTypeList[j])
                                {
                                    look = false;
                                    break;
                                }
                            }
                        }
                        if(look)
                        {
                            var gemAttributes = SingletonTemplate<NetDataManager>.Instance.GetItemAttributes(itemInfos[0], true);
                            if (gemAttributes != null && gemAttributes.Count > 0)
                            {
                                // Each gem attribute of a resistance kind subtracts its fixed
                                // amount from the matching total, and other attribute types are
                                // ignored. No lower bound is applied.
                                foreach (var item in gemAttributes)
                                {
                                    switch (item.type)
                                    {
                                        case GemAddType.POSION://毒
                                            poisonResist -= item.fix;
                                            break;
                                        case GemAddType.CHAOS://混乱
                                            chaosResist -= item.fix;
                                            break;
                                        case GemAddType.PARALYSIS://麻痹
                                            paralysisResist -= item.fix;
                                            break;
                                        case GemAddType.SLEEP://睡眠
                                            sleepResist -= item.fix;
                                            break;
                                        case GemAddType.STONE://石化
                                            stoneResist -= item.fix;
                                            break;
                                        case GemAddType.DRUNK://酒
                                            drunkResist -= item.fix;
                                            break;
                                        default:
                                            break;
                                    }
                                }
                            }
                        }
                    }
                }
            }
            m_Ctrl.txtChaosResist.text = chaosResist.ToString();
            m_Ctrl.txtDrunkResist.text = drunkResist.ToString();
            m_Ctrl.txtPoisonResist.text = poisonResist.ToString();

            m_Ctrl.txtSleepResist.text = sleepResist.ToString();
            m_Ctrl.txtStoneResist.text = stoneResist.ToString();
            m_Ctrl.txtParalysisResist.text = paralysisResist.ToString();
        }
    }

    /// <summary>
    /// Uses the same codes as the allocation screen: -1 clears, 1 to 4 set one stat, and the panel
    /// then redraws.
    /// </summary>
    private void OnJD(long t, int type)
    {
        switch (type)
        {
            case -1:
                tVitality = 0;
                tStrength = 0;
                tStamina = 0;
                tSpeed = 0;
                break;
            case 1:
                tVitality = t;
                break;
            case 2:
                tStrength = t;
                break;
            case 3:
                tStamina = t;
                break;
            case 4:
                tSpeed = t;
                break;
            default:
                break;
        }
        InitBase();
    }

    protected override void OnDestroy()
    {
        base.OnDestroy();
        // Removes the two event listeners added in InitEvent.
        EventManager.OnRoleInfo.RemoveListener(OnItemInfo);
        EventManager.OnJD.RemoveListener(OnJD);
    }
}
