/// <summary>
/// RoleAttr.roleType: 1 role, 2 pet, 3 partner, 4 monster, 5 npc, 99 role shown in the UI.
/// </summary>
public enum RoleType
{
    NONE = 0,
    ROLE = 1,
    PET = 2,
    PARTNER = 3,
    MONSTER = 4,
    NPC = 5,
    PARTNER_PET = 6,
    DRAGON_GATE_ICON = 7,
    UIROLE = 99,
}
