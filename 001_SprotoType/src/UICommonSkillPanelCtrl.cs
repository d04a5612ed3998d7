/*
 * Declares the skill info panel's control fields and the parameter that opens it. red and blue are
 * the text styles the panel screen applies to the consume label, chosen by cost rule. The
 * parameter constructor defaults to isAdapter true, no MP cost shown, no delete button, skill
 * level 1, petIndex, skillId and rid 0, and skillPos -1.
 */
using Data;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

public class UICommonSkillPanelCtrl : UICtrlBase
{
    public Image icon;
    public TextMeshProUGUI _name;
    public TextMeshProUGUI type;
    public TextMeshProUGUI info;
    public TextMeshProUGUI consume;
    public TextMeshProUGUI txtTime;
    public RectTransform rect;
    
    public NewTxtConfig red;
    public NewTxtConfig blue;
    public Button btn;

    public UIImgHuanPi huanPi;
}

public class UICommonSkillPanelParameter : ScreenParameter
{
    public SkillDefine skill;
    public UnityEngine.Transform form;
    public bool isAdapter;
    public SkillBattleDefine skillBattleDef;
    public bool isShowMp;
    public bool showDel;
    public int skillLevel;
    public long petIndex;
    public long skillId;
    public long rid;
    public int skillPos;
    public UICommonSkillPanelParameter(SkillDefine _skill, UnityEngine.Transform _form, SkillBattleDefine _skillBattleDef,bool _isAdapter=true,bool showMp = false,bool showDel = false,int skillLevel = 1,long petIndex = 0,long skillId = 0,long rid = 0,int skillPos = -1)
    {
        skill = _skill;
        form = _form;
        isAdapter = _isAdapter;
        skillBattleDef = _skillBattleDef;
        isShowMp = showMp;
        this.showDel = showDel;
        this.skillLevel = skillLevel;
        this.petIndex = petIndex;
        this.skillId = skillId;
        this.rid = rid;
        this.skillPos = skillPos;
    }
}
