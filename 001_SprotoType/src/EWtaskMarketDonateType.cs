public enum EWtaskMarketDonateType
{
    EWTMDonate_Item,
    EWTMDonate_Pet,
}
