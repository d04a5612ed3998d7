public enum EDayEntrust
{
    ITEM,
}
