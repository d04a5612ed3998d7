/*
 * Sets a skill icon: UpdateItem looks up the skill config by skillId and assigns the matching
 * sprite to imgSkill.
 */
namespace Framework.UI
{
	using UnityEngine.UI;
	public class FriendSkillItemCtrl : UISubCtrlBase
    {
		public Image imgSkill;
		public Image imgSelect;
		public Button btn;
    }
	public class FriendSkillItemScreen : SubScreenBase
	{
		private FriendSkillItemCtrl m_Ctrl;
		public FriendSkillItemScreen(UISubCtrlBase _ctrl, ScreenParameter parameter) : base(_ctrl, parameter)
		{
			m_Ctrl = ctrl as FriendSkillItemCtrl;
		}

		public void UpdateItem(Data.skill _skill)
        {
			var _skillCfg = Common.m_Configs.GetSkillByID(_skill.skillId);
			m_Ctrl.imgSkill.sprite = UITool.GetSkillSprite(_skillCfg.skillIcon); 
        }
	}
}
