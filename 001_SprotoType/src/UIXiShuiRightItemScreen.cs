
/// <summary>
/// Shows one required item and its owned/needed count for the right panel. Updata stores the item
/// id and needed number, draws the item through a UICommonItemScreen, and writes the count. The
/// count is red when fewer are owned than needed and green otherwise. OnInit unregisters and then
/// registers the item-info message handler, so repeated inits keep a single registration. Each such
/// message recounts once an id above zero is set, and OnDestroy unregisters the handler.
/// </summary>
public class UIXiShuiRightItemScreen : SubScreenBase
{
	private UIXiShuiRightItemCtrl m_Ctrl;
	
	#region  ///// 数据字段 /////
	private long id;
	private long num;
	#endregion

	public UIXiShuiRightItemScreen(UISubCtrlBase _ctrl, ScreenParameter parameter) : base(_ctrl, parameter) {}
	
	protected override void OnInit()
	{
		base.OnInit();
		m_Ctrl = this.ctrl as UIXiShuiRightItemCtrl;
		MessageRoute.UnReg(typeof(SprotoType.Item_ItemInfo.request), ItemInfoResponse);
		MessageRoute.Reg(typeof(SprotoType.Item_ItemInfo.request), ItemInfoResponse);
	}

	public void Updata(long _id, long _num)
	{
		id = _id;
		num = _num;
		var itemView = new UICommonItemScreen(m_Ctrl.itemCtrl);
		itemView.UpdateItemById(id, (int)num, -1);
		SetNum(id,num);
	}

	private void SetNum(long itemId, long needNum)
	{
		var itemCount = Singleton<ItemLogic>.Instance.GetItemCount(itemId);
		if (itemCount < needNum)
		{
			m_Ctrl.txtNum.text = string.Format("<color=#ff0000>{0}</color>/{1}", itemCount, needNum);
		}
		else
		{
			m_Ctrl.txtNum.text = string.Format("<color=#36ff00>{0}</color>/{1}", itemCount, needNum);
		}
	}
	
	private void ItemInfoResponse(MessageRouteArg arg)
	{
		if (id > 0)
		{
			SetNum(id,num);
		}
	}
	
	protected override void OnDestroy()
	{
		base.OnDestroy();
		MessageRoute.UnReg(typeof(SprotoType.Item_ItemInfo.request), ItemInfoResponse);
	}
}
