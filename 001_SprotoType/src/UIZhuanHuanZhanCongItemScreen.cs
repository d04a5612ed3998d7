/*
 * Shows one row of the auto-switch pet list: a pet's numbered name, its current level and an
 * editable target level. The parent UIZhuanHuanZhanCongScreen fills each row through Updata and
 * later reads the target back through GetLevel. The target can be typed into the input field or
 * picked through a UIJiSuanQiScreen popup. Both paths apply the same adjustment rule before
 * writing to the field, so GetLevel always reads the field text.
 */
using UnityEngine;
using UnityEngine.UI;
using TMPro;
using SprotoType;

/// <summary>
/// ui界面ctrl——切换战宠
/// </summary>
public class UIZhuanHuanZhanCongItemCtrl : UISubCtrlBase
{
    public TextMeshProUGUI txtName;
    public TextMeshProUGUI txtLevel;
    public TMPro.TMP_InputField txtZhuanHuan;
    public Button btnSet;
    public Transform trans;
}

/// <summary>
/// UI界面——切换战宠
/// </summary>
public class UIZhuanHuanZhanCongItemScreen : SubScreenBase
{
    private UIZhuanHuanZhanCongItemCtrl m_Ctrl;

    /// <summary>
    /// Holds the pet shown in this row, or null for an empty slot. The listeners in OnInit and the
    /// parent's OK handler use it to tell a filled row from an empty one.
    /// </summary>
    public PetInfo petInfo;
    public UIZhuanHuanZhanCongItemScreen(UISubCtrlBase _ctrl, ScreenParameter parameter) : base(_ctrl, parameter)
    {

    }

    /// <summary>
    /// 子类重写 用于初始化界面。
    /// </summary>
    protected override void OnInit()
    {
        base.OnInit();
        m_Ctrl = ctrl as UIZhuanHuanZhanCongItemCtrl;

        // Listeners are cleared first so a reused row never stacks duplicate handlers. The rule
        // works like this: 0 stays 0. If the pet is below 140 and the target is at or below its
        // level, the target becomes level + 1 (pet level 50, typed 30 → 51). At level 140 the
        // target becomes 140. Any other value is kept.
        m_Ctrl.txtZhuanHuan.onEndEdit.RemoveAllListeners();
        m_Ctrl.txtZhuanHuan.onEndEdit.AddListener((str) =>
        {
            if (petInfo != null && !string.IsNullOrEmpty(str))
            {
                var swapLevel = int.Parse(str);
                if (swapLevel == 0)
                {
                    swapLevel = 0;
                }
                else if (swapLevel <= petInfo.level && petInfo.level < 140)
                {
                    swapLevel = (int)(petInfo.level + 1);
                }
                else if (petInfo.level == 140)
                {
                    swapLevel = 140;
                }
                m_Ctrl.txtZhuanHuan.text = swapLevel.ToString();
            }
        });
        m_Ctrl.btnSet.onClick.RemoveAllListeners();
        m_Ctrl.btnSet.onClick.AddListener(() =>
        {
            // The button does nothing for an empty slot. The popup's callback repeats the rule
            // used for typed input, so a picked number such as 20 for a level-60 pet is shown as
            // 61.
            if (petInfo != null )
            {
                SingletonMono<GameUIManager>.Instance.OpenUI<UIJiSuanQiScreen>(new UIJiSuanQiScreenParameter(140, 0, m_Ctrl.trans,(_num) =>
                {
                    var swapLevel = _num;
                    if (swapLevel == 0)
                    {
                        swapLevel = 0;
                    }
                    else if (swapLevel <= petInfo.level && petInfo.level < 140)
                    {
                        swapLevel = (int)(petInfo.level + 1);
                    }
                    else if (petInfo.level == 140)
                    {
                        swapLevel = 140;
                    }
                    m_Ctrl.txtZhuanHuan.text = swapLevel.ToString();
                }), true);
            }
        });
    }

    /// <summary>
    /// Takes the zero-based row index but shows it one-based (index 2 shows "3."). The level
    /// argument is the previously saved target and is written as is, without the adjustment rule. A
    /// null pet clears the level text and hides both the input and its button.
    /// </summary>
    public void Updata(PetInfo _petInfo,int index, long level,long rid)
    {
        petInfo = _petInfo;
        if (petInfo != null)
        {
            var name = Singleton<PetLogic>.Instance.GetPetName(petInfo.petIndex, rid);
            m_Ctrl.txtName.text = (index + 1) + "." + name;
            m_Ctrl.txtLevel.text = petInfo.level + "";

            m_Ctrl.txtZhuanHuan.text = level + "";

            m_Ctrl.txtZhuanHuan.SetActiveEx(true);
            m_Ctrl.btnSet.SetActiveEx(true);
        }
        else
        {
            m_Ctrl.txtName.text = (index + 1) + "";
            m_Ctrl.txtLevel.text = "";

            m_Ctrl.txtZhuanHuan.SetActiveEx(false);
            m_Ctrl.btnSet.SetActiveEx(false);
        }
    }

    /// <summary>
    /// An empty field yields 0, the same value the rule keeps for "no target".
    /// </summary>
    public int GetLevel()
    {
        int level = 0;
        if (!string.IsNullOrEmpty(m_Ctrl.txtZhuanHuan.text))
        {
            level = int.Parse(m_Ctrl.txtZhuanHuan.text);
        }
        return level;
    }

    protected override void OnDestroy()
    {
        base.OnDestroy();
    }
}
