public enum ETaskDetatilsMode
{
    Doing,
    Complate,
}
