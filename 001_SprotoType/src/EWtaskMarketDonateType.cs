/// <summary>
/// What a bounty board task asks for (newWtTaskInfothingInfo.type): 1 items, 2 a pet, as the
/// board's screens read it.
/// </summary>
public enum EWtaskMarketDonateType
{
    EWTMDonate_Item = 1,
    EWTMDonate_Pet = 2,
}
