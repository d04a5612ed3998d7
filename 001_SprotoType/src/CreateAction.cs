public enum CreateAction
{
    /// <summary>
    /// Implicit values 0, 1 and 2; reordering the members changes them.
    /// </summary>
    STEP_NAME,  //角色名字界面
    STEP_ATTR , //角色性格属性界面
    STEP_BASE_ATTR //角色基础属性界面
}
