/*
 * Holds the references for one role slot: head, add icon, name, level, delete button, green and
 * gray markers, and a tip. RoleInfoItemScreen.UpdateItem fills rid and OkCreate. The two
 * MonoBehaviours give an alternate click handler that reads only those two fields at click time. A
 * usable slot whose role is in Role.hadLoginRid switches game directly, a slot with any other role
 * opens one-key login for it, and an empty slot opens a create-role screen. The two handlers
 * differ only in which create screen they open.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;


public class RoleInfoItemCtrl : UISubCtrlBase
{
	public Button mBtn;
	public Image mImgHead;
	public Image mImgAdd;
	public TMPro.TextMeshProUGUI mTxt;
	public Button mBtnDel;

	public TMPro.TextMeshProUGUI level;
	public Image green;
	public Image gray;
	public TMPro.TextMeshProUGUI tips;

	/// <summary>
	/// -1 marks an empty slot, and both handlers test for that value.
	/// </summary>
	[HideInInspector]
	public long rid;
	[HideInInspector]
	public bool OkCreate;
}

public class RoleInfoItemCtrl_melnorio : MonoBehaviour
{
	public Button btn;
	public RoleInfoItemCtrl itemCtrl;

	void Awake()
	{
		// Clearing first drops any listeners already on the button, so this handler is the only
		// one left.
		btn.onClick.RemoveAllListeners();
		btn.onClick.AddListener(() => {
			if (itemCtrl.OkCreate)
			{
				if (itemCtrl.rid != -1)
				{
					if (Role.hadLoginRid.ContainsKey(itemCtrl.rid))
					{
						Role.curLoginRid = itemCtrl.rid;
						Common.swithRoleFlag = true;
						SceneSwitchMgr.Instance.SwitchGame();
					}
					else
					{
						List<long> rids = new List<long>();
						rids.Add(itemCtrl.rid);
						GameUIManager.Instance.OpenUI<UIOneKeyLoginScreen>(new UIOneKeyLoginScreenParam(rids, true));


					}

				}
				else
				{
					GameUIManager.Instance.OpenUI<UICreateRoleScreen>();
				}
			}
		});
	}
}

public class RoleInfoItemCtrl_yh : MonoBehaviour
{
	public Button btn;
	public RoleInfoItemCtrl itemCtrl;

	void Awake()
	{
		// Same routing as the _melnorio handler, except that an empty slot opens
		// UINewCreateRoleScreen.
		btn.onClick.RemoveAllListeners();
		btn.onClick.AddListener(() => {
			if (itemCtrl.OkCreate)
			{
				if (itemCtrl.rid != -1)
				{
					if (Role.hadLoginRid.ContainsKey(itemCtrl.rid))
					{
						Role.curLoginRid = itemCtrl.rid;
						Common.swithRoleFlag = true;
						SceneSwitchMgr.Instance.SwitchGame();
					}
					else
					{
						List<long> rids = new List<long>();
						rids.Add(itemCtrl.rid);
						GameUIManager.Instance.OpenUI<UIOneKeyLoginScreen>(new UIOneKeyLoginScreenParam(rids, true));
					}
				}
				else
				{
					GameUIManager.Instance.OpenUI<UINewCreateRoleScreen>();
				}
			}
		});
	}
}
