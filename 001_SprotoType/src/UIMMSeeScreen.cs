/*
 * Plays a short scripted exchange between the player's character and a pet, then lets the player
 * confirm it with the server. After load the skin sprites are filled in. On init a dialogue row is
 * chosen from the pet level, the server event is registered, and a delayed poller is started. The
 * poller calls OnData until DataManager allows the chat. OnData then draws both models into raw
 * images and starts a second timer that steps OnMMSee through the player's line, the pet's line
 * and the confirm button. The button sends a request, the server response closes the screen, and
 * OnClose stops the timers, hides the models and releases the screen's bundle.
 */
using DG.Tweening;
using SprotoType;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

/// <summary>
/// MM和主角聊天界面
/// </summary>
public class UIMMSeeScreen : ScreenBase
{
    /// <summary>
    /// Cast from the base ctrl in OnLoadSuccessed. OnInit and every later method dereference it, so
    /// they depend on that cast having run first.
    /// </summary>
    UIMMSeeCtrl m_Ctrl;
    /// <summary>
    /// Cast with as in OnInit. A parameter of any other type leaves this null, and the first read
    /// of Pet or role would then throw.
    /// </summary>
    UIMMSeeScreenParameter m_Param;

    private const float txtWidth = 350;

    /// <summary>
    /// Dialogue row chosen by GetDuiHua from the pet level. OnMMSee reads its texts for the two
    /// speech bubbles.
    /// </summary>
    private Data.MMWatchDefine watchDefine;
    /// <summary>
    /// First holds the 2 second startup delay, and later the 1 second delay before the dialogue
    /// ticker. It is stopped before every reassignment and again in OnClose.
    /// </summary>
    private Scheduler schedulerDel;
    /// <summary>
    /// Holds the 0.01 second poller first and then the 4 second dialogue ticker. Only one runs at a
    /// time, because OnData stops the poller before the ticker is created.
    /// </summary>
    private Scheduler scheduler;
    /// <summary>
    /// Step counter read by OnMMSee with modulo 3. OnData resets it to 0 each time the chat starts.
    /// </summary>
    private int _index;

    /// <summary>
    /// Read once when the screen object is created. Only "scn" and "tcn" set the dialogue text; any
    /// other value leaves the labels as they were.
    /// </summary>
    private string lan = LocalStore.GetStringValue(LocalName.Language, 0);

    /// <summary>
    /// Registers the screen under UIConst.UIMMSee. The parameter must be a UIMMSeeScreenParameter,
    /// because OnInit casts it to that type.
    /// </summary>
    public UIMMSeeScreen(ScreenParameter parameter)
        : base(UIConst.UIMMSee, parameter)
    {
    }

    protected override void OnLoadSuccessed()
    {
        base.OnLoadSuccessed();
        m_Ctrl = this.ctrl as UIMMSeeCtrl;

        // Runs right after the cast, because OnHuanPi writes through m_Ctrl.
        OnHuanPi();
    }

    /// <summary>
    /// Each sprite is loaded by bundle name and sprite name through UIAtlasManager. Several slots
    /// share one sprite: MMsee_yanshi fills two slots, and MMsee_talk and MMsee_talk2 fill two
    /// slots each.
    /// </summary>
    void OnHuanPi()
    {
        // Each sprite goes to a fixed slot, so the order must match the huanPi image list (slots 0
        // to 10).
        m_Ctrl.huanPi.images[0].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public_big"), "img_bg15");
        m_Ctrl.huanPi.images[1].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "btn_3");
        m_Ctrl.huanPi.images[2].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "img_bg15-2");
        m_Ctrl.huanPi.images[3].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uimmsee"), "MMsee_img");
        m_Ctrl.huanPi.images[4].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uimmsee"), "MMsee_yanshi");
        m_Ctrl.huanPi.images[5].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uimmsee"), "MMsee_yanshi");
        m_Ctrl.huanPi.images[6].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uimmsee"), "MMsee_talk");
        m_Ctrl.huanPi.images[7].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uimmsee"), "MMsee_talk2");
        m_Ctrl.huanPi.images[8].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uimmsee"), "MMsee_talk");
        m_Ctrl.huanPi.images[9].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uimmsee"), "MMsee_talk2");
        m_Ctrl.huanPi.images[10].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "btn_131");
    }

    protected override void OnInit()
    {
        base.OnInit();
        // Must be set before GetDuiHua and InitScreen, which both read the pet and the role from
        // it.
        m_Param = this.param as UIMMSeeScreenParameter;

        // The dialogue panel stays hidden until OnData finds that chatting is allowed.
        m_Ctrl.trans.SetActiveEx(false);

        // OnMMSee reads watchDefine, so this must run before the schedulers are started in
        // InitScreen.
        GetDuiHua();

        InitEvent();
        InitScreen();
    }

    #region (界面初始化)初始化
    private void InitEvent()
    {
        RegisterScreenClose(m_Ctrl.btnClose);

        // Registered on every init and removed again in OnClose. The handler closes the screen
        // whatever the response holds.
        EventManager.RegSprotoEvent<NewPet_MMWatchSceneFlyOver.response>(OnMMWatchSceneFlyOver);

        // OnMMSee shows this button only on its third step. The request takes the pet index and
        // the role ID from m_Param.
        m_Ctrl.btn.onClick.AddListener(delegate ()
        {
            // The screen does not close here. It closes only when the server response reaches
            // OnMMWatchSceneFlyOver.
            ClientSendProtocolMsg.SendMMWatchSceneFlyOver(m_Param.Pet.petIndex, m_Param.role.roleAttr.rid);
        });
    }

    private void InitScreen()
    {
        // The name shows at once, while the models and the dialogue wait for the timers.
        m_Ctrl.txtName.text = m_Param.role.roleAttr.name;

        // Stop any running schedulers first, so reopening the screen never leaves two timers
        // driving the same fields.
        scheduler?.StopScheduler();
        schedulerDel?.StopScheduler();
        // The 2 second wait is kept in schedulerDel, so OnClose or a later InitScreen can cancel
        // it before the poller is ever created.
        schedulerDel = Scheduler.DaleyScheduler(2f, delegate
        {
            // After a 2 second delay, OnData is polled every 0.01 seconds. The polling ends only
            // when OnData stops this scheduler itself.
            scheduler = Scheduler.Get(SingletonMono<CoroutineMgr>.Instance, -1, 0.01f, OnData).StartScheduler(); ;
        });
    }
    #endregion

    #region (界面初始化)数据
    /// <summary>
    /// 数据初始化
    /// </summary>
    private void OnData()
    {
        // Checked every 0.01 seconds. While it returns false nothing changes and the dialogue
        // panel stays hidden.
        if (SingletonTemplate<DataManager>.Instance.MMCanChat(m_Param.Pet, m_Param.role.roleAttr.rid))
        {
            // Stop polling before the field is reused for the dialogue ticker below.
            scheduler?.StopScheduler();

            // Restart the three-step dialogue from the player's line.
            _index = 0;

            m_Ctrl.trans.SetActiveEx(true);

            // Clear any model still shown under this key before drawing the player's character.
            SingletonTemplate<UIRoleAgenter>.Instance.HideUIRole("UIMMSeeRole");
            // The player's model faces right in the standing pose. Its mount, aura, tile and light
            // effect all come from roleAttr, and it is drawn on the NewUiRole layer.
            SingletonTemplate<UIRoleAgenter>.Instance.ShowUIRoleToRawImage("UIMMSeeRole",
                m_Ctrl.rawRole,
                m_Param.role.roleAttr.imageId,
                m_Param.role.roleAttr.ridePetImage,
                (long)DirEnum.RIGHT,
                (long)ActionEnum.STAND,
                m_Param.role.roleAttr.useAruaId,
                m_Param.role.roleAttr.useTileId,
                m_Param.role.roleAttr.lightEffectId,
                true, 1.3f, EUnityLayer.NewUiRole);
            m_Ctrl.rawRole.SetActiveEx(true);

            // Clear any model still shown under this key before drawing the companion.
            SingletonTemplate<UIRoleAgenter>.Instance.HideUIRole("UIMMSeeMM");
            // The pet's model faces left, toward the player. It passes 0 where the player call
            // passes ridePetImage, useAruaId and useTileId, and keeps only its own image and light
            // effect.
            SingletonTemplate<UIRoleAgenter>.Instance.ShowUIRoleToRawImage("UIMMSeeMM",
                m_Ctrl.rawMM,
                m_Param.Pet.imageId,
                0,
                (long)DirEnum.LEFT,
                (long)ActionEnum.STAND,
                0,
                0,
                m_Param.Pet.lightEffectId,
                true, 1.3f, EUnityLayer.NewUiRole);
            m_Ctrl.rawMM.SetActiveEx(true);

            // Cancel whatever schedulerDel still holds before it is reused for the 1 second delay,
            // so no older delay can start a second ticker.
            schedulerDel?.StopScheduler();
            schedulerDel = Scheduler.DaleyScheduler(1f, delegate
            {
                // One dialogue step every 4 seconds. This scheduler is tied to this.ctrl, while
                // the polling one uses CoroutineMgr.
                scheduler = Scheduler.Get(this.ctrl, -1, 4f, OnMMSee).StartScheduler();
            });
        }
    }

    private void OnMMSee()
    {
        // _index works in three steps: 0 shows the player's line, 1 shows the companion's line,
        // and 2 shows the confirm button and stops the ticker. Because of that stop, _index never
        // goes past 3.
        if (_index % 3 == 0)
        {
            m_Ctrl.btn.SetActiveEx(false);
            m_Ctrl.transMM.SetActiveEx(false);

            switch (lan)
            {
                case "scn":
                    //中国简体
                    m_Ctrl.txtRole.text = watchDefine.RoleChatCn;
                    break;
                case "tcn":
                    //中国繁体
                    m_Ctrl.txtRole.text = watchDefine.RoleChatTn;
                    break;
                default:
                    break;
            }

            m_Ctrl.transRole.SetActiveEx(true);

            // Resized only after the text is set, because the size check reads the preferredWidth
            // of the new text.
            CalculateSize(false);
        }
        else if (_index % 3 == 1)
        {
            m_Ctrl.btn.SetActiveEx(false);
            m_Ctrl.transRole.SetActiveEx(false);

            switch (lan)
            {
                case "scn":
                    //中国简体
                    m_Ctrl.txtMM.text = watchDefine.MMChatCn;
                    break;
                case "tcn":
                    //中国繁体
                    m_Ctrl.txtMM.text = watchDefine.MMChatTn;
                    break;
                default:
                    break;
            }

            m_Ctrl.transMM.SetActiveEx(true);

            // Same order as the player step: text first, then the size check on the pet's bubble.
            CalculateSize(true);
        }
        else
        {
            // Neither bubble is hidden here, so the pet's line stays visible beside the confirm
            // button.
            m_Ctrl.btn.SetActiveEx(true);
            scheduler?.StopScheduler();
        }

        _index++;
    }

    /// <summary>
    /// forMM is true for the companion's bubble and false for the player's. Text narrower than txtWidth
    /// (350) keeps its preferred width. Wider text is pinned at 350 wide so it wraps.
    /// </summary>
    private void CalculateSize(bool forMM)
    {
        if (forMM)
        {
            if (m_Ctrl.txtMM.preferredWidth < txtWidth)
            {
                m_Ctrl.txtMM.GetComponent<ContentSizeFitter>().horizontalFit = ContentSizeFitter.FitMode.PreferredSize;
            }
            else
            {
                // For example, a line with a preferred width of 500 gets a box 350 wide and wraps
                // onto more lines, while a line of 200 keeps its width of 200. The height of 10 is
                // set together with the fixed width.
                m_Ctrl.txtMM.rectTransform.sizeDelta = new Vector2(txtWidth, 10);
                m_Ctrl.txtMM.GetComponent<ContentSizeFitter>().horizontalFit = ContentSizeFitter.FitMode.Unconstrained;
            }

            //立即重建自动布局
            LayoutRebuilder.ForceRebuildLayoutImmediate(ctrl.GetComponent<RectTransform>());
        }
        else
        {
            if (m_Ctrl.txtRole.preferredWidth < txtWidth)
            {
                m_Ctrl.txtRole.GetComponent<ContentSizeFitter>().horizontalFit = ContentSizeFitter.FitMode.PreferredSize;
            }
            else
            {
                m_Ctrl.txtRole.rectTransform.sizeDelta = new Vector2(txtWidth, 10);
                m_Ctrl.txtRole.GetComponent<ContentSizeFitter>().horizontalFit = ContentSizeFitter.FitMode.Unconstrained;
            }

            //立即重建自动布局
            LayoutRebuilder.ForceRebuildLayoutImmediate(ctrl.GetComponent<RectTransform>());
        }
    }

    #endregion

    #region 事件处理  
    /// <summary>
    /// 玩家与MM聊天结束
    /// </summary>
    /// <param name="obj"></param>
    private void OnMMWatchSceneFlyOver(NewPet_MMWatchSceneFlyOver.response obj)
    {
        // Closes on any response. The screen never closes from the button press alone.
        this.CloseSelf();
    }

    /// <summary>
    /// 获取对话内容
    /// </summary>
    private void GetDuiHua()
    {
        // Rows are taken as sorted by ID in ascending order, with each ID the lowest pet level for
        // that row. This picks the last row whose ID is not above the level. For example, with IDs
        // 1, 10 and 20, level 15 gets row 10 and level 25 gets row 20, since the last row has no
        // upper bound. If the level is below the first ID, nothing is assigned.
        List<Data.MMWatchDefine> MMDefines = Common.m_Configs.MMWatch;
        for (int i = 0; i < MMDefines.Count; i++)
        {
            if (m_Param.Pet.level >= MMDefines[i].ID)
            {
                if (MMDefines.Count > i + 1)
                {
                    // When two rows share an ID, the first of them can never match, because the
                    // level cannot be at least that ID and below it at once. The later row is
                    // chosen instead.
                    if (m_Param.Pet.level < MMDefines[i + 1].ID)
                    {
                        watchDefine = MMDefines[i];
                        break;
                    }
                }
                else
                {
                    watchDefine = MMDefines[i];
                    break;
                }
            }
        }
    }

    /// <summary>
    /// 界面关闭处理
    /// </summary>
    protected override void OnClose()
    {
        base.OnClose();

        // Stop both timers so OnData or OnMMSee cannot run after the screen is closed.
        schedulerDel?.StopScheduler();
        scheduler?.StopScheduler();

        // Same keys as in OnData, so both rendered models are released together.
        SingletonTemplate<UIRoleAgenter>.Instance.HideUIRole("UIMMSeeRole");
        SingletonTemplate<UIRoleAgenter>.Instance.HideUIRole("UIMMSeeMM");

        // Matches the registration in InitEvent, so a later instance does not also get this
        // handler.
        EventManager.UnRegSprotoEvent<NewPet_MMWatchSceneFlyOver.response>(OnMMWatchSceneFlyOver);

        // Only the screen's own bundle is recycled here. The shared "uispr_public" bundles are
        // left loaded.
        SingletonTemplate<UIAtlasManager>.Instance.RecycleUIAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uimmsee"));
    }


    #endregion
}
