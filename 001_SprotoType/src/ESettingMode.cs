public enum ESettingMode
{
    Graphics,
    Sound,
    Chat,
    Other,
}
