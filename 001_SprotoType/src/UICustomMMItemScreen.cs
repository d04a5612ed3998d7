/*
 * Drives one numeric row of the custom screen. The value runs from 0 to 50 and starts at 50. It
 * changes through the plus and minus buttons, or by typing into a shared number popup. The parent
 * screen clears every row's isClick flag before the pressed row sets its own flag. That way the
 * global OnInputNumber event, which all rows hear, updates only that row.
 */
using TMPro;
using UnityEngine.Events;
using UnityEngine.UI;

public class UICustomMMItemCtrl : UISubCtrlBase
{
	public TextMeshProUGUI textData;
	public Button add;
	public Button subtract;
	public Button input;
	public TextMeshProUGUI textNum;
	public UnityEngine.GameObject vector;
	
}

public class UICustomMMItemScreen : SubScreenBase
{
	private UICustomMMItemCtrl m_ctrl;
	public int nowNum = 50;
	private int textId;
	private bool isClick;

	public UICustomMMItemScreen(UISubCtrlBase _ctrl,ScreenParameter parameter) : base(_ctrl,parameter) { }

	protected override void OnInit()
	{
		base.OnInit();

		m_ctrl = ctrl as UICustomMMItemCtrl;

		EventManager.OnInputNumber.AddEventListener(OnInputNumber);

		m_ctrl.add.onClick.RemoveAllListeners();
		m_ctrl.add.onClick.AddListener(() => {
			if (nowNum < 50)
            {
				nowNum++;
				SetNum();
            }
		});

		m_ctrl.subtract.onClick.RemoveAllListeners();
		m_ctrl.subtract.onClick.AddListener(() => {
			if (nowNum > 0)
			{
				nowNum--;
				SetNum();
			}
		});

		m_ctrl.input.onClick.RemoveAllListeners();
		m_ctrl.input.onClick.AddListener(() => {
			(ctrl .parentScreen as UICustomMMScreen).SetClick();
			SetClick(true);
			GameUIManager.Instance.OpenUI<UIInputNumberPopupScreen>(new UIInputNumberPopupParameter(false), true);
		});
	}

	public void Updata(int id)
	{
		textId = id;
		SetNum();
	}

	public void SetClick(bool clicked)
    {
		isClick = clicked;
    }

	private void OnInputNumber(long count)
	{
		// Every row receives this event, and only the row whose input button was pressed last
		// applies it. Out-of-range input is clamped, so 75 becomes 50 and -3 becomes 0.
		if (isClick)
		{
			if (count < 0)
			{
				count = 0;
			}
			if (count > 50)
			{
				count = 50;
			}
			// The cast cannot overflow because count has just been clamped to 0 to 50.
			nowNum = (int)count;
			SetNum();
		}
	}

	private void SetNum()
    {
		// The localized message for textId is used as a format string, with nowNum as its first
		// argument.
		m_ctrl.textData.text = string.Format(LanguageUtil.GetLanguageMsgByID(textId), nowNum);
		m_ctrl.textNum.text = nowNum.ToString();
	}

	protected override void OnDestroy()
	{
		base.OnDestroy();

		EventManager.OnInputNumber.RemoveListener(OnInputNumber);
	}
}
