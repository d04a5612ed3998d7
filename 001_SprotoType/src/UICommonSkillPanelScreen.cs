/*
 * Fills a skill info popup from a UICommonSkillPanelParameter. OnLoadSuccessed casts the control
 * and sets four huanPi sprites. OnInit then sets up the delete button, which opens
 * UIDelSkillScreen with the skill, level, pet index, id, slot and rid and closes this popup.
 * InitScreen writes the icon, name, type, description, cost and time texts from the SkillDefine
 * and SkillBattleDefine. OnInit reads m_Ctrl, which only OnLoadSuccessed assigns.
 */
using Data;
using UnityEngine;
using UnityEngine.UI;

public class UICommonSkillPanelScreen : ScreenBase
{
    private UICommonSkillPanelCtrl m_Ctrl;
    private UICommonSkillPanelParameter m_Param;

    public UICommonSkillPanelScreen(ScreenParameter parameter) : base("CommonSkillPanl", parameter)
    {
    }

    protected override void OnLoadSuccessed()
    {
        base.OnLoadSuccessed();
        m_Ctrl = ctrl as UICommonSkillPanelCtrl;
        OnHuanPi();
    }

    private void OnHuanPi()
    {
        // Three sprites come from the uispr_tanchuang bundle and one from uispr_public, filling
        // huanPi.images 0 to 3.
        m_Ctrl.huanPi.images[0].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_tanchuang"), "img_sy_infor2_floor");
        m_Ctrl.huanPi.images[1].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_tanchuang"), "img_jineng-kuang");
        m_Ctrl.huanPi.images[2].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_tanchuang"), "renwutu5");
        m_Ctrl.huanPi.images[3].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "btn_6_big");
    }

    protected override void OnInit()
    {
        base.OnInit();
        m_Param = param as UICommonSkillPanelParameter;
        m_Ctrl.btn.SetActiveEx(m_Param.showDel);
        // Clearing listeners first leaves a single handler if OnInit runs again on the same
        // control.
        m_Ctrl.btn.onClick.RemoveAllListeners();
        m_Ctrl.btn.onClick.AddListener(() =>
        {
            SingletonMono<GameUIManager>.Instance.OpenUI<UIDelSkillScreen>(new UIDelSkillScreenParameter(m_Param.skill,
                m_Param.skillLevel, m_Param.petIndex, m_Param.skillId, m_Param.skillPos,m_Param.rid));
            CloseSelf();
        });
        InitScreen();
    }

    private void InitScreen()
    {
        // Runs after OnInit set the button from showDel, so under the old skill rule these two
        // skill ids hide the delete button even when showDel is true.
        if (!Common.m_Configs.GetConfig().newPetSkillRule)
        {
            if (m_Param.skillBattleDef.ID == 8000001 || m_Param.skillBattleDef.ID == 9000001)
            {
                m_Ctrl.btn.SetActiveEx(false);
            }
        }

        m_Ctrl.icon.sprite = UITool.GetSkillSprite(m_Param.skill.skillIcon);
        m_Ctrl._name.text = SingletonTemplate<DataManager>.Instance.GetSkillName(m_Param.skillBattleDef);
        m_Ctrl.type.text = LanguageUtil.GetLanguageMsgByID(71074);
        m_Ctrl.info.text = SingletonTemplate<DataManager>.Instance.GetSkillDes(m_Param.skillBattleDef);
        // consume shows only when MP display is requested and costRule is positive. A rule other
        // than 101, 102, 201 or 202 leaves its text as it was.
        m_Ctrl.consume.SetActiveEx(m_Param.isShowMp && m_Param.skillBattleDef.costRule > 0);
        //0=无消耗,101:火;102:火万分比;103:威力/10;201:MP;202:MP万分比;203:真实蓝条MP
        if (m_Param.skillBattleDef.costRule == 101)
        {
            // Equal bounds print one number; otherwise the text is min-max, so min 3 with max 5
            // gives 3-5.
            if (m_Param.skillBattleDef.costNum.max == m_Param.skillBattleDef.costNum.min)
            {
                m_Ctrl.consume.text = string.Format(LanguageUtil.GetLanguageMsgByID(31330),
                    m_Param.skillBattleDef.costNum.min.ToString());
            }
            else
            {
                var value = m_Param.skillBattleDef.costNum.min.ToString() + "-" + m_Param.skillBattleDef.costNum.max.ToString();
                m_Ctrl.consume.text = string.Format(LanguageUtil.GetLanguageMsgByID(31330),value);
            }

            // Rules 101 and 102 use message 31330 and the red style; rules 201 and 202 use message
            // 31334 and the blue style.
            m_Ctrl.consume.GetComponent<TMPConfig>().SetConfig(m_Ctrl.red);
        }
        else if (m_Param.skillBattleDef.costRule == 102)
        {
            if (m_Param.skillBattleDef.costNum.max == m_Param.skillBattleDef.costNum.min)
            {
                // Rules 102 and 202 divide each bound by 10 and append a percent sign: min 150
                // with max 150 gives 15%, and min 50 with max 100 gives 5%-10%.
                m_Ctrl.consume.text =string.Format(LanguageUtil.GetLanguageMsgByID(31330),(m_Param.skillBattleDef.costNum.min / 10).ToString() +"%");
            }
            else
            {
                var value = (m_Param.skillBattleDef.costNum.min / 10).ToString() +"%-" + (m_Param.skillBattleDef.costNum.max / 10).ToString()+"%";
                m_Ctrl.consume.text = string.Format(LanguageUtil.GetLanguageMsgByID(31330),value);
            }

            m_Ctrl.consume.GetComponent<TMPConfig>().SetConfig(m_Ctrl.red);
        }
        else if (m_Param.skillBattleDef.costRule == 201)
        {
            if (m_Param.skillBattleDef.costNum.max == m_Param.skillBattleDef.costNum.min)
            {
                m_Ctrl.consume.text = string.Format(LanguageUtil.GetLanguageMsgByID(31334),
                    m_Param.skillBattleDef.costNum.min.ToString());
            }
            else
            {
                var value = m_Param.skillBattleDef.costNum.min.ToString() + "-" + m_Param.skillBattleDef.costNum.max.ToString();
                m_Ctrl.consume.text = string.Format(LanguageUtil.GetLanguageMsgByID(31334),value);
            }

            m_Ctrl.consume.GetComponent<TMPConfig>().SetConfig(m_Ctrl.blue);
        }
        else if (m_Param.skillBattleDef.costRule == 202)
        {
            if (m_Param.skillBattleDef.costNum.max == m_Param.skillBattleDef.costNum.min)
            {
                m_Ctrl.consume.text = string.Format(LanguageUtil.GetLanguageMsgByID(31334),
                    (m_Param.skillBattleDef.costNum.min / 10).ToString()+"%");
            }
            else
            {
                var value = (m_Param.skillBattleDef.costNum.min / 10).ToString()+"%-" +
                            (m_Param.skillBattleDef.costNum.max / 10).ToString()+"%";
                m_Ctrl.consume.text = string.Format(LanguageUtil.GetLanguageMsgByID(31334),value);
            }

            m_Ctrl.consume.GetComponent<TMPConfig>().SetConfig(m_Ctrl.blue);
        }

        // The time text is shown and filled only when limitTime.num is above 0.
        m_Ctrl.txtTime.SetActiveEx(m_Param.skillBattleDef.limitTime.num > 0);
        if (m_Param.skillBattleDef.limitTime.num>0)
            m_Ctrl.txtTime.text = LanguageUtil.GetLanguageMsgByID(31334,m_Param.skillBattleDef.limitTime.num);
    }
}
