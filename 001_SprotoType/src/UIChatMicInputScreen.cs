/*
 * Holds two screens. UIChatMicInputScreen records voice as soon as it opens. It updates a
 * countdown label every second, stops recording when the countdown completes, and drives a
 * mic-level meter every 0.1 seconds. OK stops recording, broadcasts LastVoice after half a second
 * and closes; Cancel just closes. UIChatPanelWeiToScreen shows one icon per item id from OnWeiTuo,
 * reusing or cloning child controls and revealing each after 1.8 seconds. The same ids are redrawn
 * at once on item-info responses. OnDestroy unregisters every handler and stops pending tweens and
 * schedulers.
 */
using DG.Tweening;
using UnityEngine;

public class UIChatMicInputCtrl : UICtrlBase
{
	public UnityEngine.UI.Button btnOk;
	public UnityEngine.UI.Button btnCancel;
	public UnityEngine.UI.Image imgMic;
	public TMPro.TextMeshProUGUI txtContent;
}

public class UIChatMicInputScreen : ScreenBase
{
	private UIChatMicInputCtrl m_Ctrl;

	private Scheduler scheduler;
	private Scheduler schedulerRecording;
	/// <summary>
	/// Gates the broadcast in the OnVoiceComplete handler registered in OnInit.
	/// </summary>
	private bool isSend;

	/// <summary>
	/// Passed to Scheduler.Get as the countdown's count and also decremented by each tick in
	/// OnUpdateDownCount.
	/// </summary>
	private int downCount=10;


	public UIChatMicInputScreen(ScreenParameter parameter) : base("UIChatMicInput", parameter)
	{
	}

	

    protected override void OnInit()
	{
		base.OnInit();
		m_Ctrl = ctrl as UIChatMicInputCtrl;

		RegisterScreenClose(m_Ctrl.btnCancel);
		m_Ctrl.btnOk.onClick.AddListener(OnClickOk);


		// Ticks once per second. Its completion callback stops recording and replaces the
		// countdown text with language message 71128.
		scheduler = Scheduler.Get(m_Ctrl,downCount,1f, OnUpdateDownCount).StartScheduler().SetComplate(delegate
        {
        	SingletonMono<VoiceManager>.Instance.StopRecording();
        	m_Ctrl.txtContent.text=LanguageUtil.GetLanguageMsgByID(71128);
        });

        SingletonMono<VoiceManager>.Instance.StartRecording();

        // Created with a count of -1 and a 0.1-second interval for the mic meter, and stopped only
        // in OnClose.
        schedulerRecording = Scheduler.Get(m_Ctrl,-1,0.1f, OnVoiceRecording).StartScheduler();


		// Registered through RegisterFEvent, which ties the subscription to this screen's
		// lifetime.
		RegisterFEvent(EventManager.OnVoiceComplete.Register(delegate (string result)
        {
        	if (isSend)
        	{
        		EventManager.OnSendVoice.BroadcastMessage (SingletonMono<VoiceManager>.Instance.LastVoice);
        	}

		}));
	}

    protected override void OnClose()
    {
    	base.OnClose();

     	// Both schedulers are stopped before recording stops, so no countdown tick or meter update
     	// runs against a closed screen.
     	scheduler.StopScheduler();
     	schedulerRecording.StopScheduler();
    	SingletonMono<VoiceManager>.Instance.StopRecording();
    }

    void OnClickOk()
    {
    	SingletonMono<VoiceManager>.Instance.StopRecording();
    	// The broadcast reads LastVoice half a second after StopRecording rather than immediately.
    	// It is scheduled before CloseSelf, so it fires after this screen has closed.
    	Scheduler.DaleyScheduler(0.5f,delegate
    	{
    		EventManager.OnSendVoice.BroadcastMessage (SingletonMono<VoiceManager>.Instance.LastVoice);
    	});
       
        CloseSelf();
    }

   	void OnUpdateDownCount()
   	{
   		// Post-decrement formats the current value before lowering it. With downCount 10, the
   		// ticks show 10, 9, 8 and so on.
   		m_Ctrl.txtContent.text= string.Format( LanguageUtil.GetLanguageMsgByID( 71129),downCount--);
   	}

   	void OnVoiceRecording()
   	{
   		// Scales the mic level into the Image fill range. A level of 5 gives 0.5, a half-filled
   		// icon.
   		m_Ctrl.imgMic.fillAmount = SingletonMono<VoiceManager>.Instance.GetMicLevel()/10f;
   	}
}



public class UIChatPanelWeiToCtrl : UISubCtrlBase
{
	public UIChatPanelWeiToItemCtrl itemCtrl;
	public UnityEngine.Transform trans;
}

public class UIChatPanelWeiToScreen : SubScreenBase
{
	private UIChatPanelWeiToCtrl m_Ctrl;
	/// <summary>
	/// The last id list passed to OnWeiTuo. OnMapDrawOk and ItemInfoResponse redraw from it.
	/// </summary>
	private System.Collections.Generic.List<long> itemIds;

    private System.Collections.Generic.List<DG.Tweening.Sequence> sequences = new System.Collections.Generic.List<DG.Tweening.Sequence>();

    private System.Collections.Generic.List<Scheduler> schedulers = new System.Collections.Generic.List<Scheduler>();

    private Role role=Singleton<Role>.Instance;

    /// <summary>
    /// Activity 3 is looked up once, when the screen object is constructed, and RandTaskGetMaxNum
    /// reads its rewards.
    /// </summary>
    private Data.ActivityDefine activityData= Common.m_Configs.GetActivityByID(3);

	public UIChatPanelWeiToScreen(UISubCtrlBase _ctrl,ScreenParameter parameter) : base(_ctrl,parameter)
	{

	}

	protected override void OnInit()
	{
		base.OnInit();
		m_Ctrl = ctrl as UIChatPanelWeiToCtrl;
		// The template stays hidden. Clones made from it in OnWeiTuo are revealed by their own
		// delayed schedulers.
		m_Ctrl.itemCtrl.SetActiveEx(false);
		InitEvent();
		InitScreen();
	}

	void InitEvent()
	{
		EventManager.OnWeiTuo.AddEventListener( OnWeiTuo);
		EventManager.OnWeiTuoImg.AddEventListener( OnWeiTuoImg);
        EventManager.OnMapDrawOk.AddEventListener(OnMapDrawOk);
        MessageRoute.Reg(typeof(SprotoType.Item_ItemInfo.request), ItemInfoResponse);
    }

    void InitScreen()
    {
    	// Draws on open only if the role has done fewer random tasks than the limit and the
    	// current task type is ITEM.
    	int times = RandTaskGetMaxNum();
        if (role.roleAttr.randTaskTimes < times && role.roleAttr.randTaskType == (long)EDayEntrust.ITEM)
        {
             OnWeiTuo(role.roleAttr.randTaskId, null);
        }
    }

    void OnMapDrawOk(long _num)
    {
       OnWeiTuo(itemIds, null);
    }

    void OnWeiTuo( System.Collections.Generic.List<long> _itemIds, UnityEngine.Transform _trans)
    {
        itemIds = _itemIds;
 

        // All children are hidden first, so controls left over from a longer previous list stay
        // hidden.
        for (int i = 0; i < m_Ctrl.trans.childCount; i++)
        {
            m_Ctrl.trans.GetChild(i).SetActiveEx(false);
        }
        if (itemIds != null && itemIds.Count > 0)
        {
        	for (int i = 0; i < itemIds.Count; i++)
            {
            	UIChatPanelWeiToItemCtrl ctrl = null;
            	// Child i is reused when it exists; otherwise the template is cloned under trans.
            	// With 3 children and 5 ids, children 0 to 2 are reused and 2 clones are added.
            	if (m_Ctrl.trans.childCount>i)
            	{
            		ctrl = m_Ctrl.trans.GetChild(i).GetComponent<UIChatPanelWeiToItemCtrl>();
            	}
            	else
            	{
            		ctrl = GameObject.Instantiate(m_Ctrl.itemCtrl, m_Ctrl.trans);
            	}
            		// A new wrapper screen is built for each control on every redraw. Its OnInit
            		// clears the button's listeners first, so reused controls do not stack click
            		// handlers.
            		UIChatPanelWeiToItemScreen screen = new UIChatPanelWeiToItemScreen(ctrl,null);
            		screen.Init();
            		screen.Updata(itemIds[i]);
            		// ctrl is declared inside the loop, so each delayed callback reveals its own
            		// control. The scheduler is kept so OnDestroy can stop it.
            		Scheduler scheduler= Scheduler.DaleyScheduler(1.8f, delegate ()
			        {
			        	ctrl.SetActiveEx(true);
			        });
			        schedulers.Add(scheduler);
            	}

        }


    
    }

    void OnWeiTuoImg(UnityEngine.UI.Image img)
    {
        img.SetActiveEx(true);
        OnMove(img);
    }

    void OnMove(UnityEngine.UI.Image img)
    {
        DG.Tweening.Sequence sequence = DG.Tweening.DOTween.Sequence();
        // Moves the image to the panel's position over 2 seconds, and the completion callback
        // destroys the image. The sequence is kept for OnDestroy.
        sequence.Append(img.transform.DOMove(m_Ctrl.trans.position, 2f, false));
        sequence.OnComplete(delegate ()
        {
            GameObject.Destroy(img.gameObject);
        });
        sequences.Add(sequence);
    }

    private void ItemInfoResponse(MessageRouteArg arg)
    {
        // Repeats OnWeiTuo's drawing with the stored ids but reveals each control immediately. The
        // message argument is not read.
        for (int i = 0; i < m_Ctrl.trans.childCount; i++)
        {
            m_Ctrl.trans.GetChild(i).SetActiveEx(false);
        }
        if (itemIds != null && itemIds.Count > 0)
        {
            for (int i = 0; i < itemIds.Count; i++)
            {
                UIChatPanelWeiToItemCtrl ctrl = null;
                if (m_Ctrl.trans.childCount > i)
                {
                    ctrl = m_Ctrl.trans.GetChild(i).GetComponent<UIChatPanelWeiToItemCtrl>();
                }
                else
                {
                    ctrl = GameObject.Instantiate(m_Ctrl.itemCtrl, m_Ctrl.trans);
                }
                UIChatPanelWeiToItemScreen screen = new UIChatPanelWeiToItemScreen(ctrl, null);
                screen.Init();
                screen.Updata(itemIds[i]);
                ctrl.SetActiveEx(true);
            }
        }
    }
    /// <summary>
    /// Returns the first reward's maxRoleNum that is above 0, or 0 when none is. For rewards with
    /// maxRoleNum 0, 3 and 5, the result is 3.
    /// </summary>
    int RandTaskGetMaxNum()
    {
        if (activityData.reward.Count == 0)
            return 0;

        foreach (var value in activityData.reward)
        {
            if (value.maxRoleNum > 0)
                return value.maxRoleNum;

        }

        return 0;
    }

    protected override void OnDestroy()
    {
    	 base.OnDestroy();
         // All four subscriptions from InitEvent are removed here.
         EventManager.OnWeiTuo.RemoveListener(OnWeiTuo);
         EventManager.OnWeiTuoImg.RemoveListener(OnWeiTuoImg);
         MessageRoute.UnReg(typeof(SprotoType.Item_ItemInfo.request), ItemInfoResponse);
         EventManager.OnMapDrawOk.RemoveListener(OnMapDrawOk);

        // Killing the tweens and stopping the schedulers keeps any pending move or delayed reveal
        // from running after the panel is destroyed.
        if (sequences != null && sequences.Count > 0)
        {
            foreach (var v in sequences)
            {
                if (v != null)
                {
                    v.Kill();
                }
            }
        }
        sequences.Clear();
        if (schedulers != null && schedulers.Count > 0)
        {
            foreach (var n in schedulers)
            {
                if (n != null)
                {
                    n.StopScheduler();
                }
            }
        }
        schedulers.Clear();


    }
}


public class UIChatPanelWeiToItemCtrl : UISubCtrlBase
{
	public UnityEngine.UI.Image imgIcon;
	public TMPro.TextMeshProUGUI txtNum;
	public UnityEngine.UI.Button btn;
}

public class UIChatPanelWeiToItemScreen : SubScreenBase
{
	private UIChatPanelWeiToItemCtrl m_Ctrl;
	private long itemId;
	public UIChatPanelWeiToItemScreen(UISubCtrlBase _ctrl,ScreenParameter parameter) : base(_ctrl,parameter)
	{

	}

	protected override void OnInit()
	{
		base.OnInit();
		m_Ctrl = ctrl as UIChatPanelWeiToItemCtrl;
		// The click handler reads itemId when clicked, not when added, and casts it to int for the
		// tips screen.
		m_Ctrl.btn.onClick.RemoveAllListeners();
       m_Ctrl.btn.onClick.AddListener(delegate ()
       {
       		SingletonMono<GameUIManager>.Instance.OpenUI<UITipsItemSynthesisScreen>(new UITipsItemSynthesisScreenParameter ((int)itemId,true), true);
       });
	}

	public  void Updata(long id)
	{
		itemId=id;
		// Looks up the item config by id for its icon and asks StringUtil for the count text with
		// 1 as the second argument.
		Data.ItemDefine data=Common.m_Configs.GetItemByID(itemId);
		m_Ctrl.imgIcon.sprite= UITool.GetItemSprite(data.imageId);
		m_Ctrl.txtNum.text= StringUtil.GetItemCountAndNum(itemId,1);
	}

}
