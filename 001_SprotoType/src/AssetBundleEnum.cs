//资源包描述
public enum AssetBundleEnum
{
    NONE,				                    //空资源组
    MAP_TILE_PREFAB = 2,                     //地图小块
    MAP_BUILDING_PREFAB = 3,                 //地图建筑
    ROLE_NORMAL_PREFAB = 4,                  //场景玩家预设体
    UI_ROLE_NORMAL_PREFAB = 5,              //界面预设体
    UI_PREFAB = 27,			                //界面预设体
    CHAT_MSG_NORMAL = 31,	                //聊天记录界面
    ROLE_BATTLE_PREFAB = 35,	            //战斗场景玩家预设体
    ROLE_BATTLE_BUFF_EFFECT = 44,	        //buff特效(列表)
    BATTLE_MAGIC_EFFECT = 45,	            //主动技能特效(列表)
    BATTLE_DAMAGE_HEAL = 104,	            //作用值显示窗口
    EnchantmentEffect = 152,	            //附魔
    /// <summary>
    /// PARTICLE_BEGIN is 10000 while later members are 153 and 159, so declaration order does not
    /// follow value order.
    /// </summary>
    PARTICLE_BEGIN = 10000,		            //技能粒子效果
    ROLE_BATTLE_ARUA_EFFECT = 153,	        //精灵光环
    NEW_BATTLE_DAMAGE_HEAL = 159,	       //战斗作用值(新)
}
