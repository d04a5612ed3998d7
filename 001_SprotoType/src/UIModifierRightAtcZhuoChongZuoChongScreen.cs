/*
 * Drives the ZuoChong panel: a Diuqi toggle and three numbers, txtGong, txtFang and txtMing, each
 * sent on its own through SendCatchPetSettingDQ. It also shows a paged list of del-info records
 * for one pet. The pet id arrives through OnDiuQiChongWu, broadcast by the ZiDong sibling, and
 * each id change or refresh requests a ten-record range. The response fills a ReuseLayout of
 * UIModifierRightAtcZhuoChongZuoChongItemScreen cells. Setting fields are re-read from
 * role.roleAttr.catchPetSetting on init, on CatchPetSetting responses and on OnWaiGuaRole.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Events;
using DG.Tweening;
using UnityEngine.UI;
using Data;
using TMPro;
using SprotoType;

public class UIModifierRightAtcZhuoChongZuoChongScreen : SubScreenBase 
{
	private UIModifierRightAtcZhuoChongZuoChongCtrl m_Ctrl;
	
	public UIModifierRightAtcZhuoChongZuoChongScreen(UISubCtrlBase _ctrl, ScreenParameter parameter = null)
	: base(_ctrl, parameter){}
	
	/// <summary>
	/// Taken from the parent UIModifierScreen and replaced by OnWaiGuaRole; every request uses its
	/// rid.
	/// </summary>
	private Role role;
	/// <summary>
	/// Local copy of catchPetSetting.autoDelete, flipped on click.
	/// </summary>
	private bool btnDiuqi;
	
	/// <summary>
	/// Last values shown and sent. Each send carries one of them and 0 in the other two number
	/// slots.
	/// </summary>
	private long txtGong;
	private long txtFang;
	private long txtMing;
	
	/// <summary>
	/// Pet whose records are listed. It is 0 until the first OnDiuQiChongWu, and the paging and
	/// delete buttons do nothing while it is 0.
	/// </summary>
	private long petId;
	
	/// <summary>
	/// Records of the current page. onUpdateCell indexes this list, so reuseLayout.cellCount is
	/// kept equal to its Count.
	/// </summary>
	private List<WaiGua_CatchPetSettingDelInfo.response.CatchPetDelInfo> catchPetDelInfos;
	
	/// <summary>
	/// Zero-based page. Request ranges run from 1 + page * 10 to 10 + page * 10, so page 2 asks for
	/// 21 to 30.
	/// </summary>
	private int page = 0;
	/// <summary>
	/// Page count from the last response, at least 1.
	/// </summary>
	private int maxPage = 1;
	
	
	protected override void OnInit()
    {
        base.OnInit();
        m_Ctrl = ctrl as UIModifierRightAtcZhuoChongZuoChongCtrl;

        InitEvent();
        InitScreen();
    }
	
	private void InitEvent()
	{
		EventManager.OnWaiGuaRole.AddEventListener(OnWaiGuaRole);
		EventManager.OnDiuQiChongWu.AddEventListener(OnDiuQiChongWu);
		EventManager.RegSprotoEvent<WaiGua_CatchPetSettingDelInfo.response>(OnCatchPetSettingDelInfo);
		EventManager.RegSprotoEvent<WaiGua_CatchPetSetting.response>(OnCatchPetSetting);
		EventManager.RegSprotoEvent<WaiGua_CatchPetSettingCleanDelInfo.response>(OnCatchPetSettingCleanDelInfo);
		EventManager.OnCatchPetFreshDelInfo.AddEventListener(OnCatchPetFreshDelInfo);
		
		
		//丢弃按钮
		m_Ctrl.btnDiuqi.onClick.AddListener(()=>{
			// Flips the flag, updates its image and sends only the flag, with 0 in the three
			// number slots.
			btnDiuqi = !btnDiuqi;
			m_Ctrl.imgDiuqi.SetActiveEx(btnDiuqi);
			ClientSendProtocolMsg.SendCatchPetSettingDQ(btnDiuqi, 0, 0, 0, role.roleAttr.rid);
		});
		
		//攻输入
		m_Ctrl.txtGong.onEndEdit.AddListener((string str)=>{
			// Same clamp as the ZiDong Xue field: a failed parse or a negative gives 0, above 1000
			// gives 999, and 1000 itself is kept.
			int parsed;
			int.TryParse(str, out parsed);
			long entered = parsed;
			if (entered < 0)
			{
				txtGong = 0;
			}
			else if (entered > 1000)
			{
				txtGong = 999;
			}
			else
			{
				txtGong = entered;
			}
			m_Ctrl.txtGong.text = txtGong.ToString();
			
			ClientSendProtocolMsg.SendCatchPetSettingDQ(null, txtGong, 0, 0, role.roleAttr.rid);
		});
		
		//攻加
		m_Ctrl.btnGong.onClick.AddListener(()=>{
			// The calculator callback stores the returned number without the clamp, then sends it
			// in the first number slot.
			SingletonMono<GameUIManager>.Instance.OpenUI<UIJiSuanQiScreen>(new UIJiSuanQiScreenParameter(999,txtGong, m_Ctrl.transGong, (long _num)=>
			{ 
				txtGong = _num;
				m_Ctrl.txtGong.text = txtGong.ToString();
				ClientSendProtocolMsg.SendCatchPetSettingDQ(null, txtGong, 0, 0, role.roleAttr.rid);
			}));
		});
		
		//防输入
		m_Ctrl.txtFang.onEndEdit.AddListener((string str)=>{
			// Same clamp, sent in the second number slot.
			int parsed;
			int.TryParse(str, out parsed);
			long entered = parsed;
			if (entered < 0)
			{
				txtFang = 0;
			}
			else if (entered > 1000)
			{
				txtFang = 999;
			}
			else
			{
				txtFang = entered;
			}
			m_Ctrl.txtFang.text = txtFang.ToString();
			
			ClientSendProtocolMsg.SendCatchPetSettingDQ(null, 0, txtFang, 0, role.roleAttr.rid);
		});
		
		//防加
		m_Ctrl.btnFang.onClick.AddListener(()=>{
			SingletonMono<GameUIManager>.Instance.OpenUI<UIJiSuanQiScreen>(new UIJiSuanQiScreenParameter(999,txtFang, m_Ctrl.transFang, (long _num)=>
			{ 
				txtFang = _num;
				m_Ctrl.txtFang.text = txtFang.ToString();
				ClientSendProtocolMsg.SendCatchPetSettingDQ(null, 0, txtFang, 0, role.roleAttr.rid);
			}));
		});
		
		//敏输入
		m_Ctrl.txtMing.onEndEdit.AddListener((string str)=>{
			// Same clamp, sent in the third number slot.
			int parsed;
			int.TryParse(str, out parsed);
			long entered = parsed;
			if (entered < 0)
			{
				txtMing = 0;
			}
			else if (entered > 1000)
			{
				txtMing = 999;
			}
			else
			{
				txtMing = entered;
			}
			m_Ctrl.txtMing.text = txtMing.ToString();
			
			ClientSendProtocolMsg.SendCatchPetSettingDQ(null, 0,0, txtMing, role.roleAttr.rid);
		});
		
		//敏加
		m_Ctrl.btnMing.onClick.AddListener(()=>{
			SingletonMono<GameUIManager>.Instance.OpenUI<UIJiSuanQiScreen>(new UIJiSuanQiScreenParameter(999,txtMing, m_Ctrl.transMing, (long _num)=>
			{ 
				txtMing = _num;
				m_Ctrl.txtMing.text = txtMing.ToString();
				ClientSendProtocolMsg.SendCatchPetSettingDQ(null, 0, 0, txtMing, role.roleAttr.rid);
			}));
		});
		
		//减
		m_Ctrl.btnJian.onClick.AddListener(()=>{
			// Moves back a page and requests its range at once. The label changes before the
			// reply, and the reply rewrites it with the new maxPage.
			if (page > 0 && petId > 0)
			{
				page -= 1;
				ClientSendProtocolMsg.SendCatchPetSettingDelInfo(petId, 1 + page * 10 , 10 + page * 10, role.roleAttr.rid);
				m_Ctrl.txtNum.text = (page + 1) + "/" + maxPage;
			}
		});
		
		//加
		m_Ctrl.btnAdd.onClick.AddListener(()=>{
			// Moves forward only while below maxPage - 1, taken from the previous response.
			if (page < maxPage - 1 && petId > 0)
			{
				page += 1;
				ClientSendProtocolMsg.SendCatchPetSettingDelInfo(petId, 1 + page * 10 , 10 + page * 10, role.roleAttr.rid);
				m_Ctrl.txtNum.text = (page + 1) + "/" + maxPage;
			}
		});
		
		//删除
		m_Ctrl.btnDel.onClick.AddListener(()=>{
			// Sends SendNomalSettingEatExpItem for the current pet only when a pet is set and the
			// list shows at least one cell.
			if (petId > 0)
			{
				if (m_Ctrl.reuseLayout.cellCount > 0)
				{
					ClientSendProtocolMsg.SendNomalSettingEatExpItem(petId, role.roleAttr.rid);
				}
			}
		});
	}
	
	private void InitScreen()
	{
		UIModifierScreen modifierScreen = ctrl.parentScreen as UIModifierScreen;
		
		role = modifierScreen.role;
		if (role.roleAttr.catchPetSetting != null)
		{
			btnDiuqi = role.roleAttr.catchPetSetting.autoDelete;
			m_Ctrl.imgDiuqi.SetActiveEx(btnDiuqi);
			txtGong = role.roleAttr.catchPetSetting.gj;
			txtFang = role.roleAttr.catchPetSetting.fy;
			txtMing = role.roleAttr.catchPetSetting.mj;
		}
		else
		{
			m_Ctrl.imgDiuqi.SetActiveEx(false);
			txtGong = 0;
			txtFang = 0;
			txtMing = 0;
		}
		m_Ctrl.txtGong.text = txtGong.ToString();
		m_Ctrl.txtFang.text = txtFang.ToString();
		m_Ctrl.txtMing.text = txtMing.ToString();
		
		
		// Starts with no cells; the list fills when the first del-info response arrives.
		m_Ctrl.reuseLayout.cellScreenBase = typeof(UIModifierRightAtcZhuoChongZuoChongItemScreen);
        m_Ctrl.reuseLayout.onUpdateCell = onUpdateCell;
		m_Ctrl.reuseLayout.cellCount = 0;
	}
	
	private void onUpdateCell(SubScreenBase subScreen, int index)
    {
        UIModifierRightAtcZhuoChongZuoChongItemScreen screen = subScreen as UIModifierRightAtcZhuoChongZuoChongItemScreen;
		// Passes the current petId along with the record at that index.
		screen.Updata(petId, catchPetDelInfos[index]);
    }
	
	private void OnDiuQiChongWu(long _petId)
	{
		// Keeps the current page, so the new pet's request uses the same range.
		petId = _petId;
		ClientSendProtocolMsg.SendCatchPetSettingDelInfo(petId, 1 + page * 10 , 10 + page * 10, role.roleAttr.rid);
	}
	
	//抓宠丢弃记录拉取
	private void OnCatchPetSettingDelInfo(WaiGua_CatchPetSettingDelInfo.response response)
	{
		// Drops responses for any other pet, such as replies to a request made before petId
		// changed.
		if (petId == response.petId)
		{
			catchPetDelInfos = response.list;
			if (catchPetDelInfos == null)
			{
				catchPetDelInfos = new List<WaiGua_CatchPetSettingDelInfo.response.CatchPetDelInfo>();
			}

			m_Ctrl.reuseLayout.cellCount = catchPetDelInfos.Count;
			
			// Example: bigIndex 25 gives ceil(2.5) = 3 pages; a bigIndex of 0 gives 0, which is
			// raised to 1.
			maxPage = Mathf.CeilToInt(response.bigIndex / 10f);
			if (maxPage <= 0)
			{
				maxPage = 1;
			}
			m_Ctrl.txtNum.text = (page + 1) + "/" + maxPage;
			
			m_Ctrl.reuseLayout.Rebuild(true, false, false, false);
		}
	}
	
	//抓宠设置
	private void OnCatchPetSetting(WaiGua_CatchPetSetting.response response)
	{
		// Reads the setting from role rather than from the response, and leaves the record list
		// untouched.
		if (role.roleAttr.catchPetSetting != null)
		{
			btnDiuqi = role.roleAttr.catchPetSetting.autoDelete;
			m_Ctrl.imgDiuqi.SetActiveEx(btnDiuqi);
			txtGong = role.roleAttr.catchPetSetting.gj;
			txtFang = role.roleAttr.catchPetSetting.fy;
			txtMing = role.roleAttr.catchPetSetting.mj;
		}
		else
		{
			m_Ctrl.imgDiuqi.SetActiveEx(false);
			txtGong = 0;
			txtFang = 0;
			txtMing = 0;
		}
		m_Ctrl.txtGong.text = txtGong.ToString();
		m_Ctrl.txtFang.text = txtFang.ToString();
		m_Ctrl.txtMing.text = txtMing.ToString();
	}
	
	private void OnCatchPetSettingCleanDelInfo(WaiGua_CatchPetSettingCleanDelInfo.response response)
	{
		// After a clean response, returns to page 0 and requests records 1 to 10 for the current
		// petId.
		page = 0;
		ClientSendProtocolMsg.SendCatchPetSettingDelInfo(petId, 1 , 10, role.roleAttr.rid);
	}
	
	private void OnCatchPetFreshDelInfo(long _petId, long _rid)
	{
		// Reloads only when both the role id and the pet id match, starting again from page 0.
		if (role.roleAttr.rid == _rid && _petId == petId)
		{
			page = 0;
			ClientSendProtocolMsg.SendCatchPetSettingDelInfo(petId, 1 , 10, role.roleAttr.rid);
		}
	}
	
	private void OnWaiGuaRole(Role _role)
	{
		// Same resync as OnCatchPetSetting after replacing role; petId and the list are kept.
		role = _role;
		if (role.roleAttr.catchPetSetting != null)
		{
			btnDiuqi = role.roleAttr.catchPetSetting.autoDelete;
			m_Ctrl.imgDiuqi.SetActiveEx(btnDiuqi);
			txtGong = role.roleAttr.catchPetSetting.gj;
			txtFang = role.roleAttr.catchPetSetting.fy;
			txtMing = role.roleAttr.catchPetSetting.mj;
		}
		else
		{
			m_Ctrl.imgDiuqi.SetActiveEx(false);
			txtGong = 0;
			txtFang = 0;
			txtMing = 0;
		}
		m_Ctrl.txtGong.text = txtGong.ToString();
		m_Ctrl.txtFang.text = txtFang.ToString();
		m_Ctrl.txtMing.text = txtMing.ToString();
	}
	
	
	protected override void OnDestroy()
	{
		base.OnDestroy();
		
		EventManager.OnWaiGuaRole.RemoveListener(OnWaiGuaRole);
		EventManager.UnRegSprotoEvent<WaiGua_CatchPetSettingDelInfo.response>(OnCatchPetSettingDelInfo);
		EventManager.OnDiuQiChongWu.RemoveListener(OnDiuQiChongWu);
		EventManager.UnRegSprotoEvent<WaiGua_CatchPetSetting.response>(OnCatchPetSetting);
		EventManager.UnRegSprotoEvent<WaiGua_CatchPetSettingCleanDelInfo.response>(OnCatchPetSettingCleanDelInfo);
		EventManager.OnCatchPetFreshDelInfo.RemoveListener(OnCatchPetFreshDelInfo);

		
	}
	
}
