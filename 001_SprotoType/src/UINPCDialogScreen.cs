/*
 * Shows an NPC dialog panel. After the view loads, the panel's images are reskinned. On init the
 * screen closes itself if the player stands too far from the NPC. Otherwise it fills in the NPC
 * name, builds one DialogButton per menu entry and chooses the body text. The npc record in the
 * screen parameter drives every step, so m_Param must be set before anything reads it.
 */
using System;
using System.Collections.Generic;
using Data;
using UnityEngine;
using UnityEngine.UI;

public class UINPCDialogScreen : ScreenBase
{
    private UINPCDialogCtrl m_Ctrl;

    private UINPCDialogScreenParam m_Param;

    private HUDNpcTalkEntity hudNpc;

    public UINPCDialogScreen(ScreenParameter parameter) : base("UINPCDialog", parameter)
    {
    }

    protected override void OnLoadSuccessed()
    {
        base.OnLoadSuccessed();
        m_Ctrl = ctrl as UINPCDialogCtrl;
        OnHuanPi();
    }

    /// <summary>
    /// Returns true, after showing a tip, when the map's config sets a positive talkLimit and the
    /// player is farther than that limit from the NPC on either axis alone. For example, with a
    /// limit of 3, a player at (10,5) and an NPC at (14,6), the x gap is 4 &gt; 3, so it returns
    /// true. A missing config or a limit of 0 or less allows talking.
    /// </summary>
    private bool CheckMapTalk()
    {
        MapNpcTalkDefine data = Common.m_Configs.GetMapNpcTalkByID(Singleton<Role>.Instance.roleAttr.map);
        if (data != null && data.talkLimit > 0)
        {
            if (Mathf.Abs((float)(Singleton<Role>.Instance.roleAttr.nowPos.x - m_Param.npc.nowPos.x)) > data.talkLimit || Mathf.Abs((float)(Singleton<Role>.Instance.roleAttr.nowPos.y - m_Param.npc.nowPos.y)) > data.talkLimit)
            {
                UITool.ShowRollTipMsgBox(LanguageUtil.GetLanguageMsgByID(40000000094), true);
                return true;
            }
        }
        return false;
    }
    /// <summary>
    /// Loads sprites from asset bundles into reskinnable slots 0 to 4. Slots 2 and 3 share one
    /// sprite, and slot 4 comes from the public bundle, so huanPi.images needs at least five
    /// entries.
    /// </summary>
    private void OnHuanPi()
    {
        m_Ctrl.huanPi.images[0].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uinpcdialog"), "img_duihuakuang_diban");
        m_Ctrl.huanPi.images[1].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uinpcdialog"), "img_duihua_xingming");
        m_Ctrl.huanPi.images[2].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uinpcdialog"), "img_duihua_zhuangshi");
        m_Ctrl.huanPi.images[3].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uinpcdialog"), "img_duihua_zhuangshi");
        m_Ctrl.huanPi.images[4].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "btn_96_2");
    }

    protected override void OnInit()
    {
        // The parameter is read before base.OnInit and the distance check because CheckMapTalk
        // uses m_Param.npc.
        m_Param = param as UINPCDialogScreenParam;
        base.OnInit();
        // When the player is too far away, the method returns before events or content are set up,
        // so no name, text or buttons are built.
        if (CheckMapTalk())
        {
            CloseSelf();
            return;
        }
        InitEvent();
        InitScreen();
    }

    protected override void OnClose()
    {
        base.OnClose();
        closeNpcArua();
    }

    private void InitEvent()
    {
    }

    void closeNpcArua()
    {
    }

    /// <summary>
    /// Builds a name only for non-pet NPCs of the NPC role type; any other role, or an extra type
    /// matched by no branch, yields an empty string.
    /// </summary>
    private string getNpcName()
    {
        string name = "";
        if (m_Param.npc.roleType == (long)RoleType.NPC && m_Param.npc.isPetNpc == false)
        {
            //系统npc
            if (m_Param.npc.npcExtraType == (long)NPCExtraType.NONE)
            {
                NpcDefine data = Common.m_Configs.GetNpcByID(m_Param.npc.rid);
                if (data != null)
                {
                    name = SingletonTemplate<DataManager>.Instance.GetNpcNameById(data.ID);

                }
            }
            //攻城npc
            else if (m_Param.npc.npcExtraType == (long)NPCExtraType.NEW_ATTACK_CITY)
            {
                name = SingletonTemplate<DataManager>.Instance.GetAttackCityNpcNameById(m_Param.npc.npcExtraId);
            }
            else if (m_Param.npc.npcExtraType == (long)NPCExtraType.DIG_TREASURE)
            {
                // Here the name field must hold numeric text, because Convert.ToInt64 parses it as
                // a language ID.
                name = LanguageUtil.GetLanguageMsgByID(System.Convert.ToInt64(m_Param.npc.name));

            }
            else if (m_Param.npc.npcExtraType == 3)
            {
                // With an underscore, the part before it is bracketed and the part after it is
                // looked up as a language ID, so "S2_500" becomes "[S2]" followed by the text for
                // ID 500.
                if (m_Param.npc.name.Contains("_"))
                {
                    string[] rtName = m_Param.npc.name.Split("_");
                    name = ("[" + rtName[0] + "]" + LanguageUtil.GetLanguageMsgByID(System.Convert.ToInt64(rtName[1])));

                }
                else
                {
                    name = LanguageUtil.GetLanguageMsgByID(System.Convert.ToInt64(m_Param.npc.name));
                }
            }
            else if (m_Param.npc.npcExtraType == 4)
            {
                name = m_Param.npc.name;
            }
        }

        return name;
    }

    private void InitScreen()
    {

        m_Ctrl.txtName.text = getNpcName();
        NpcDefine data = Common.m_Configs.GetNpcByID(m_Param.npc.rid);
        NpcScriptDefine scriptDefine = null;
        // A script is looked up only when the NPC has exactly one beginTask; otherwise
        // scriptDefine stays null and the auto-click below is skipped.
        if (data != null && data.beginTask.Count == 1)
        {
            scriptDefine = Common.m_Configs.GetNpcScriptByID(data.beginTask[0].scriptId);
        }


        string defaultContent = string.Empty;

        //按钮信息记录
        List<NpcMenuButtonInfo> buttonInfoList = Singleton<NpcLogic>.Instance.GetNpcMenu(m_Param.npc.rid, true, m_Param.npc.isPetNpc ? true : false, m_Param.npc);
        ResetButton(buttonInfoList);

        // For this script type with exactly two buttons, the first one is clicked at once and the
        // method returns, so the body text is never set.
        if (scriptDefine != null && scriptDefine.scriptType.typeName == npcScriptTypeName.enum2)
        {
            if (list.Count == 2)
            {
                list[0].OnClick();
                return;
            }

        }

        // Non-pet NPCs with config use its default message, or defaultMsgTw when the stored
        // language is "tcn"; pet NPCs use the pickup tip.
        if (m_Param.npc.isPetNpc == false && data != null)
        {
            if (data != null)
            {
                defaultContent = data.defaultMsg;
                if (LocalStore.GetStringValue(LocalName.Language) == "tcn")
                {
                    defaultContent = data.defaultMsgTw;
                }
            }

        }
        else if (m_Param.npc.isPetNpc)
        {
            defaultContent = LanguageUtil.GetLanguageMsgByID(Common.m_Configs.GetConfig().pickupPetTip);
        }
        // An empty message falls back to a random announcement, and then to a fixed English
        // greeting.
        if (string.IsNullOrEmpty(defaultContent))
        {
            string str = SingletonTemplate<DataManager>.Instance.getRanAnnounceStr();
            if (string.IsNullOrEmpty(str))
                str = "hello welcome to be here!";
            m_Ctrl.txtContent.text = str;
        }
        else
        {
            m_Ctrl.txtContent.text = defaultContent;
        }

    }

    public void SetTextContent(string str)
    {
        m_Ctrl.txtContent.text = str;
    }

    /// <summary>
    /// Holds the buttons on screen in menu order; InitScreen reads it for the auto-click.
    /// </summary>
    List<DialogButton> list = new List<DialogButton>();

    /// <summary>
    /// Destroys the old buttons first so repeated calls don't stack them; the divider shows only
    /// when the new menu has entries.
    /// </summary>
    public void ResetButton(List<NpcMenuButtonInfo> menulist)
    {
        foreach (var item in list)
        {
            item.DestroyScreen();
        }
        list.Clear();
        m_Ctrl.line.SetActive(menulist != null ? (menulist.Count > 0) : false);
        foreach (NpcMenuButtonInfo newButton in menulist)
        {
            CreateButton(newButton);
        }
    }

    void CreateButton(NpcMenuButtonInfo menuButtonInfo)
    {
        // Builds each button from the btnFunc template and appends it, so list[0] is the first
        // menu entry.
        DialogButton dialogButton = new DialogButton(this, m_Ctrl.btnFunc, menuButtonInfo);
        list.Add(dialogButton);
    }
}
