/*
 * Lets the player pick a new role appearance by role and colour and pay for the change. The
 * constructor builds twelve localized role names and four colour names, which feed two select
 * menus; their indices pick a row and column of RoleDefine.m_RoleMetamoList. The preview shows the
 * chosen image flanked by the previous and next rows, wrapping at the ends. Payment toggles set
 * the currency and price from the metamoHbNum config. OK checks funds before sending the change
 * request for the role given by SetRole.
 */
using Framework;
using System.Collections.Generic;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

public class UIRoleShowChangeScreen : SubScreenBase {

	UIRoleShowChangeCtrl m_Ctrl;

	SelectMenuScreen roleMenuScrent;
	SelectMenuScreen colorMenuScrent;

	List<string> roleNames;
	List<string> colorNames;

	/// <summary>
	/// Row and column of m_RoleMetamoList; menu indices are used as they are, so menu lengths must
	/// fit the table.
	/// </summary>
	int m_PageImg = 0;
	int m_PageColor = 0;

	float imgHeight;
	float imgSmallHeight;
    
    List<long> PayList;
    RewardType rewardType;
    long pay;
    Role role;

    public UIRoleShowChangeScreen(UISubCtrlBase _ctrl, ScreenParameter parameter) : base(_ctrl, parameter) {
        List<string> _roleNames = new List<string>();
		_roleNames.Add(LanguageUtil.GetLanguageMsgByID(71106));
		_roleNames.Add(LanguageUtil.GetLanguageMsgByID(71107));
		_roleNames.Add(LanguageUtil.GetLanguageMsgByID(71108));
		_roleNames.Add(LanguageUtil.GetLanguageMsgByID(71109));
		_roleNames.Add(LanguageUtil.GetLanguageMsgByID(71110));
		_roleNames.Add(LanguageUtil.GetLanguageMsgByID(71111));
		_roleNames.Add(LanguageUtil.GetLanguageMsgByID(71112));
		_roleNames.Add(LanguageUtil.GetLanguageMsgByID(71113));
		_roleNames.Add(LanguageUtil.GetLanguageMsgByID(71114));
		_roleNames.Add(LanguageUtil.GetLanguageMsgByID(71115));
		_roleNames.Add(LanguageUtil.GetLanguageMsgByID(71116));
        _roleNames.Add(LanguageUtil.GetLanguageMsgByID(71295));
        roleNames = _roleNames;

        List<string> _colorNames = new List<string>();
        _colorNames.Add(LanguageUtil.GetLanguageMsgByID(71117));
        _colorNames.Add(LanguageUtil.GetLanguageMsgByID(71118));
        _colorNames.Add(LanguageUtil.GetLanguageMsgByID(71119));
        _colorNames.Add(LanguageUtil.GetLanguageMsgByID(71120));
        colorNames = _colorNames;
	}

	protected override void OnInit() {
		base.OnInit();
		m_Ctrl = ctrl as UIRoleShowChangeCtrl;

		// Heights are read from the layout once, so every later image swap is sized to the
		// original slot heights.
		imgHeight = GameObjectEx.rectTransform(m_Ctrl.selectRaw).sizeDelta.y;
		imgSmallHeight = GameObjectEx.rectTransform(m_Ctrl.leftRaw).sizeDelta.y;
        // The toggles read entries 0 to 2, so this config list needs at least three entries.
        PayList = Common.m_Configs.GetConfig().metamoHbNum;
        InitEvent();
        InitScreen();
		UpdateRoleImage();
	}
    private void InitEvent()
    {
        m_Ctrl.btnOk.onClick.AddListener(OnClickBtnOk);
        // Diamond charges PayList[1] as DENAR, medal charges PayList[2] as LOCK_DENAR and online
        // charges PayList[0] as GOLD; only switching a toggle on updates the price.
        m_Ctrl.togDiamond.onValueChanged.AddListener((v) =>
        {
            if (v)
            {
                m_Ctrl.txtContent.text = string.Format(LanguageUtil.GetLanguageMsgByID(31343), PayList[1], LanguageUtil.GetLanguageMsgByID(20000000382));
                rewardType = RewardType.DENAR;
                pay = PayList[1];
            }
        });
        m_Ctrl.togMedal.onValueChanged.AddListener((v) =>
        {
            if (v)
            {
                m_Ctrl.txtContent.text = string.Format(LanguageUtil.GetLanguageMsgByID(31343), PayList[2], LanguageUtil.GetLanguageMsgByID(31344));
                rewardType = RewardType.LOCK_DENAR;
                pay = PayList[2];
            }
        });
        m_Ctrl.togOnLine.onValueChanged.AddListener((v) =>
        {
            if (v)
            {
                m_Ctrl.txtContent.text = string.Format(LanguageUtil.GetLanguageMsgByID(31343), PayList[0], LanguageUtil.GetLanguageMsgByID(200000005));
                rewardType = RewardType.GOLD;
                pay = PayList[0];
            }
        });
    }

    void InitScreen() {
		roleMenuScrent = new SelectMenuScreen(m_Ctrl.roleMenu, new SelectMenuScreenParam(roleNames));
		roleMenuScrent.Init();

		roleMenuScrent.onValueChange.AddListener(OnValueChangeRoleMenu);

		colorMenuScrent = new SelectMenuScreen(m_Ctrl.colorMenu, new SelectMenuScreenParam(colorNames));
		colorMenuScrent.Init();

		colorMenuScrent.onValueChange.AddListener(OnValueChangeColorMenu);
        // Diamond is switched on after InitEvent has attached its listener, which gives the
        // default payment choice.
        m_Ctrl.togDiamond.NewIsOn = true;
    }

	private void UpdateRoleImage() {
		int id = RoleDefine.m_RoleMetamoList[m_PageImg, m_PageColor];
		m_Ctrl.selectRaw.sprite = UITool.GetPetStaticImage(id);
		UITool.SetImageSize(m_Ctrl.selectRaw, EImageSizeType.MatchHeight, new Vector2(0, imgHeight));

		// Mathf.Repeat wraps the neighbours: with N rows, page 0 shows row N-1 on the left and
		// page N-1 shows row 0 on the right.
		int neighbourPage = (int)Mathf.Repeat(m_PageImg - 1, RoleDefine.m_RoleMetamoList.GetLength(0));
		id = RoleDefine.m_RoleMetamoList[neighbourPage, m_PageColor];
		m_Ctrl.leftRaw.sprite = UITool.GetPetStaticImage(id);
		UITool.SetImageSize(m_Ctrl.leftRaw, EImageSizeType.MatchHeight, new Vector2(0, imgSmallHeight));

		neighbourPage = (int)Mathf.Repeat(m_PageImg + 1, RoleDefine.m_RoleMetamoList.GetLength(0));
		id = RoleDefine.m_RoleMetamoList[neighbourPage, m_PageColor];
		m_Ctrl.rightRaw.sprite = UITool.GetPetStaticImage(id);
		UITool.SetImageSize(m_Ctrl.rightRaw, EImageSizeType.MatchHeight, new Vector2(0, imgSmallHeight));
	}

	void OnClickBtnOk() {
        // The RewardType value is cast straight to ECurrecyType, so here the two enums share
        // numeric values. role is set only by SetRole, which must run before OK is clicked.
        if (DataManager.Instance.GetCurrency((ECurrecyType)rewardType, pay, role.roleAttr.rid))
        {
            ClientSendProtocolMsg.SendRoleChangeImage(RoleDefine.m_RoleMetamoList[m_PageImg, m_PageColor], rewardType, role.roleAttr.rid);
        } else
        {
            UITool.ShowRollTipMsgBox(LanguageUtil.GetLanguageMsgByID(70678), true);
        }
    }

	private void OnValueChangeRoleMenu(int index) {
		m_PageImg = index;
		UpdateRoleImage();
	}

	private void OnValueChangeColorMenu(int index) {
		m_PageColor = index;
		UpdateRoleImage();
	}

    public void SetRole(Role _role)
    {
        role = _role;
    }
}
