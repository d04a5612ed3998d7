/*
 * Shows a network message with a spinning icon for a set time, then closes itself. OnInit turns
 * the image one full turn at constant speed over the duration, which is 2 seconds by default. It
 * schedules CloseSelf after the same delay, so the spin ends as the screen closes.
 */
using UnityEngine;
using UnityEngine.UI;
using TMPro;
using DG.Tweening;

public class UINetMsgCtrl : UICtrlBase
{
	public Image img;
	public TextMeshProUGUI txt;
    public UIImgHuanPi huanPi;
}

public class UINetMsgScreenParam : ScreenParameter
{
	public string msg;
	public float duration;
	
	public UINetMsgScreenParam(string _msg,float _duration = 2.0f)
	{
		msg = _msg;
		duration = _duration;
	}
}

public class UINetMsgScreen : ScreenBase
{
	private UINetMsgCtrl m_Ctrl;
	private UINetMsgScreenParam m_Param;
	private Scheduler scheduler;

	public UINetMsgScreen(ScreenParameter parameter) : base("UINetMsg", parameter)
	{

	}
	protected override void OnLoadSuccessed ()
	{
		base.OnLoadSuccessed ();
		m_Ctrl = ctrl as UINetMsgCtrl;
		OnHuanPi ();
	}

	void OnHuanPi()
	{
		m_Ctrl.huanPi.images [0].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle (SingletonTemplate<UIAtlasManager>.Instance.GetABName ("uispr_public"), "img_tanchuang");
		m_Ctrl.huanPi.images [1].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle (SingletonTemplate<UIAtlasManager>.Instance.GetABName ("uispr_public"), "img_wangluo_1");
	}

	protected override void OnInit()
	{
		base.OnInit();
		m_Param = param as UINetMsgScreenParam;
		m_Ctrl.txt.text = m_Param.msg;

		// FastBeyond360 lets DOTween rotate through the full -360 degrees instead of treating it
		// as no change.
		m_Ctrl.img.transform.DOLocalRotate (new Vector3(0, 0, -360), m_Param.duration, RotateMode.FastBeyond360).
			SetEase(Ease.Linear);
		// Stops any earlier close timer so only one is pending.
		if (scheduler != null)
		{
			scheduler.StopScheduler();
		}
		scheduler = Scheduler.DaleyScheduler(m_Param.duration,CloseSelf);
    }

	
	protected override void OnClose()
	{
		base.OnClose();
		if (scheduler != null)
		{
			scheduler.StopScheduler();
		}
	}
}
