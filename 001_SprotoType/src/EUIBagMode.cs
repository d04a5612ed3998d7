/// <summary>
/// Four modes; DialogButton opens the bag screen with Repository, value 2.
/// </summary>
public enum EUIBagMode
{
    Bag,
    ItemMap,
    Repository,
    OldRepository,
}
