/// <summary>
/// AI事件类型
/// </summary>
public enum BattleAiEventType {
    NONE,                                           //无
    ESCAPE,                                         //逃跑
    CALL_SELF,                                      //召唤
    CALL_ENEMY,                                     //敌对召唤
    TRANSFIGURATION,        //变身
    CHANGE_MODEL,           //变身时变换的样子
    DELETE_PASSIVESKILL,    //删除被动技能
    ADD_PASSIVESKILL,       //增加被动技能
    /// <summary>
    /// Values are implicit, 0 to 8; inserting a member earlier would renumber every one after it.
    /// </summary>
    CALL_SELF_FRONT,                                      //召唤
}
