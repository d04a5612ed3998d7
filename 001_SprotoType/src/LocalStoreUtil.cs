/// <summary>
/// Saves values to LocalStore. A battle command's skill id and level go under role keys when
/// roleType is ROLE and under pet keys for any other type, scoped by _rid. Payment contact name,
/// phone and email are stored with id 0.
/// </summary>
public class LocalStoreUtil
{
    public static void SaveLastBattleCmd(RoleType roleType, string skillId, string skillLv, long _rid = 0)
    {
        if (roleType == RoleType.ROLE)
        {
            LocalStore.SetStringValue(LocalName.LastRoleCmdArg, skillId, _rid);
            LocalStore.SetStringValue(LocalName.LastRoleCmdArgEx, skillLv, _rid);
        }
        else
        {
            LocalStore.SetStringValue(LocalName.LastPetCmdArg, skillId, _rid);
            LocalStore.SetStringValue(LocalName.LastPetCmdArgEx, skillLv, _rid);
        }
    }

    public static void SavePaymentInfo(string name, string email, string phone)
    {
        LocalStore.SetStringValue(LocalName.BuyName, name, 0);
        LocalStore.SetStringValue(LocalName.Buymobile, phone, 0);
        LocalStore.SetStringValue(LocalName.Buyemail, email, 0);
    }
}
