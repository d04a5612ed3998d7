/*
 * Shows one partner icon in a selectable list. UpdateItem sets the head sprite, shows imgTag for
 * owned partners in battle and renames the control to headId. A click broadcasts OnSelectPartner
 * with the definition. m_Ctrl is set in the constructor, and the listener is added in OnInit and
 * removed in OnDestroy.
 */
namespace Framework.UI
{
	using UnityEngine.UI;

	public class FriendItemCtrl : UISubCtrlBase
	{
		public Button btn;
		public Image imgIcon;
		public Image imgTag;
	}
	public class FriendItemScreen : SubScreenBase
    {
		private FriendItemCtrl m_Ctrl;
		private Data.PartnerDefine partnerDefine;
		public FriendItemScreen(UISubCtrlBase _ctrl, ScreenParameter parameter) : base(_ctrl, parameter)
        {
			m_Ctrl = ctrl as FriendItemCtrl;
        }

		public void UpdateItem(Data.PartnerDefine _partnerDefine)
        {
			partnerDefine = _partnerDefine;
			m_Ctrl.imgIcon.sprite = UITool.GetHeadSprite(partnerDefine.imageId);
			// Partners missing from the player's partnerInfos always have the tag hidden.
			if (Singleton<Role>.Instance.partnerInfos.ContainsKey(partnerDefine.ID))
			{
				GameObjectEx.SetActiveEx(m_Ctrl.imgTag, Singleton<Role>.Instance.partnerInfos[partnerDefine.ID].isBattle);
			}
			else
            {
				GameObjectEx.SetActiveEx(m_Ctrl.imgTag, false);
			} 
			// The control's GameObject name becomes the partner's headId as text.
			m_Ctrl.name = partnerDefine.headId.ToString();
		}

		public void OnClick()
		{
			EventManager.OnSelectPartner.BroadcastMessage(partnerDefine);
		}

		protected override void OnInit()
		{
			base.OnInit();
			m_Ctrl.btn.onClick.AddListener(OnClick);
		}

		protected override void OnDestroy()
		{			
			base.OnDestroy();
			// Removing the same delegate keeps a destroyed item from reacting to clicks.
			m_Ctrl.btn.onClick.RemoveListener(OnClick);
		}

    }
}
