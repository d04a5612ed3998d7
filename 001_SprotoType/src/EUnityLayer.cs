/// <summary>
/// Layer names; UnityLayerMask passes the member name to LayerMask.
/// </summary>
public enum EUnityLayer
{
    None,
    UI,
    UIRole,
    Role,
    Npc,
    HUD,
    TopUI,
    TopUIRole,
    NewUiRole,
}
