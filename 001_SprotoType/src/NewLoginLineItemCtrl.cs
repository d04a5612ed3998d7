/*
 * A selectable list row for one NetRoadDefine entry. The Ctrl holds the UI references and the
 * Screen drives them, so OnInit must run before Updata or OnClick, since both use m_Ctrl. Updata
 * always sets the name, but only while the row is active does it start a ping whose callback
 * colors the latency text, store ip and id, and reapply the selection. A click saves id locally,
 * broadcasts it and highlights the row.
 */
using UnityEngine;
using UnityEngine.UI;
using TMPro;

public class NewLoginLineItemCtrl : UISubCtrlBase
{
	public Image select;
	public TextMeshProUGUI txtName;
	public TextMeshProUGUI txtMS;
	public Button btn;
}

public class NewLoginLineItemScreen : SubScreenBase
{
	private NewLoginLineItemCtrl m_Ctrl;

	private bool isSelect;
	private string ip;
	public int id;

	public NewLoginLineItemScreen(UISubCtrlBase _ctrl, ScreenParameter parameter) : 
		base(_ctrl, parameter)
	{
	}

	protected override void OnInit()
	{
		base.OnInit();
		this.m_Ctrl = (this.ctrl as NewLoginLineItemCtrl);
		this.m_Ctrl.select.SetActiveEx(false);
		// Clearing listeners first keeps a repeated OnInit from registering OnClick twice.
		this.m_Ctrl.btn.onClick.RemoveAllListeners();
		this.m_Ctrl.btn.onClick.AddListener(this.OnClick);
	}

	public void OnClick()
	{
		LocalStore.SetIntValue(LocalName.NetRoadID, this.id, 0L);
		EventManager.OnIP.BroadcastMessage(this.id);
		this.SetSelect(true);
	}

	private UnityEngine.Coroutine coroutine;

	public void Updata(Data.NetRoadDefine netRoad)
	{
		this.m_Ctrl.txtName.text = SingletonTemplate<DataManager>.Instance.GetNetRoadName(netRoad.ID);
		if (this.ctrl.gameObject.activeSelf)
		{
			// Stopping the earlier ping keeps its late result from overwriting this one.
			if (coroutine != null)
            {
				ctrl.StopCoroutine(coroutine);
            }

			coroutine = ctrl.StartCoroutine(SingletonTemplate<NetDataManager>.Instance.pingNet("www.baidu.com", delegate (object time)
			{
				// int.Parse throws if the callback value is not an integer string.
				int pingMs = int.Parse(time.ToString());
				string colorHex = "FF6666";
				// For example, 80 takes the first color, 150 the second, and 300 or more the
				// third.
				if (pingMs < 100)
				{
					colorHex = "5FFF00";
				}
				else if (pingMs < 300)
				{
					colorHex = "F0FF00";
				}
				else
				{
					colorHex = "FF6666";
				}

				this.m_Ctrl.txtMS.text = string.Format("<color=#{0}>{1}{2}</color>", (object)colorHex, (object)time.ToString(), (object)"ms");
			}));
			// An inactive row keeps its old id, which OnClick would then save.
			this.ip = netRoad.ipInfo.ip;
			this.id = netRoad.ID;
			this.SetSelect(this.isSelect);
		}
	}

	public void SetSelect(bool selected)
	{
		this.m_Ctrl.select.SetActiveEx(selected);
		this.isSelect = selected;
	}
}
