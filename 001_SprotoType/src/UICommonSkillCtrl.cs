/*
 * Holds the inspector references for one skill slot: icon, name text, click button, add button and
 * frame images. It also defines the parameter a slot screen is built with: a skill definition, its
 * level (default 1), an MP display flag and an add-button callback.
 */
using UnityEngine;
using UnityEngine.UI;
using TMPro;
using System;

public class UICommonSkillCtrl : UISubCtrlBase
{
    public Image icon;
    public TextMeshProUGUI _name;
    public Button btn;

    public Button Add;
    public Image kuang;
    public Image imgZhu;
    public Image imgBei;


    public bool isShowName = false;
    public bool isShowDel = false;
}

public class UICommonSkillScreenParameter : ScreenParameter
{
   public Data.SkillDefine skillDefine;
   public  int skillLevel;
    public bool isShowMp;

    public Action action;

    public UICommonSkillScreenParameter(Data.SkillDefine _skillDefine,int _skillLevel = 1,bool showMp = false,Action _action = null)
    {
        skillDefine = _skillDefine;
        skillLevel = _skillLevel;
        isShowMp = showMp;
        action = _action;
    }
}
