/*
 * Binds one row of the manor log list to a NewGuildManorListInfo. OnInit hooks the look button
 * once. The reusable layout calls UpdateScreen each time it assigns an entry, and the entry is
 * stored so the button opens UIFamilyTimeScreen for whichever entry the row shows now. The manor
 * name and icon come from the manor config keyed by manorId. The family and vs texts, or txtWkf
 * and txtDd instead, are shown depending on whether the manor appears in the manorFight config.
 */
using Data;
using SprotoType;

public class UINpcManorLogItemScreen:SubScreenBase
{
    private UINpcManorLogItemCtrl m_Ctrl;
    private NewGuildManorListInfo manorListInfo;
    public UINpcManorLogItemScreen(UISubCtrlBase _ctrl, ScreenParameter parameter) : base(_ctrl, parameter)
    {
    }

    protected override void OnInit()
    {
        base.OnInit();
        m_Ctrl = ctrl as UINpcManorLogItemCtrl;
        // The lambda reads manorListInfo when clicked, not when registered, so a recycled row
        // opens the entry it holds now.
        m_Ctrl.btnLook.onClick.AddListener(() =>
        {
            SingletonMono<GameUIManager>.Instance.OpenUI<UIFamilyTimeScreen>(new UIFamilyTimeScreenParameter(manorListInfo),true);
        });
    }

    public void UpdateScreen(NewGuildManorListInfo _manorListInfo)
    {
        manorListInfo = _manorListInfo;
        // manorId is narrowed to int for the config lookup.
        ManorSetDefine manorConfig = Common.m_Configs.GetManorSetByID((int) manorListInfo.manorId);
        m_Ctrl.txtName.text = LanguageUtil.GetLanguageMsgByID(manorConfig.manorName);
        m_Ctrl.imgIcon.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(
            SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_family"),
            manorConfig.giftImg);
        m_Ctrl.txtFamly.text = manorListInfo.fmName;
        m_Ctrl.txtVs.text = string.Format("{0}V{1}", manorListInfo.mode, manorListInfo.mode);
        // Visibility switching runs only when txtWkf is assigned on the prefab.
        if (m_Ctrl.txtWkf != null)
        {
            bool isInDate = false;
            // The manor counts as in date if any manorFight entry has the same manorId; the first
            // match settles it, hence the break.
            foreach (manorFightTime VARIABLE in Common.m_Configs.GetConfig().manorFight)
            {
                if (VARIABLE.manorId == manorListInfo.manorId)
                {
                    isInDate = true;
                    GameObjectEx.SetActiveEx(m_Ctrl.txtFamly, true);
                    GameObjectEx.SetActiveEx(m_Ctrl.txtVs, true);
                    GameObjectEx.SetActiveEx(m_Ctrl.txtWkf, false);
                    GameObjectEx.SetActiveEx(m_Ctrl.txtDd, false);
                    break;
                }
            }

            if (!isInDate)
            {
                GameObjectEx.SetActiveEx(m_Ctrl.txtFamly, false);
                GameObjectEx.SetActiveEx(m_Ctrl.txtVs, false);
                GameObjectEx.SetActiveEx(m_Ctrl.txtWkf, true);
                GameObjectEx.SetActiveEx(m_Ctrl.txtDd, true);
            }
              
        }
    }
}
