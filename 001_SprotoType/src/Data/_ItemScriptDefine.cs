using System;

namespace Data
{
    [Serializable]
    public class selectPetNewWinInfo {
        public bool isOpen;			//是否显示选择宠物时的界面
        public int petNum;			//选择宠物时界面上显示的宠物数值
    }
	[Serializable]
	public class ItemScriptDefine
	{
		public int		ID;			//ID号
		/// <summary>
		/// Holds a language-table ID, not the script name text.
		/// </summary>
		public long name;	//脚本名称多语言表
		public bool				Navigate;					//是否可以导航
        public bool selectPet;			//是否可以选择宠物
        public long selectPetLanId;		//text 选择宠物时的标题文字（scriptId=7 8）
        public bool selectStonePet;     //是否可以选精绘宠
        public bool selectItem;         //是否可以选择道具
        public long selectItemLanId;    //text 选择道具
        public int selectItemType;      //道具额外展示数量类型
        /// <summary>
        /// Starts non-null, so isOpen and petNum read false and 0 until filled.
        /// </summary>
        public selectPetNewWinInfo selectPetNewWin = new selectPetNewWinInfo();     //选择宠物界面显示宠物数
	}
}
