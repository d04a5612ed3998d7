/// <summary>
/// Language message ids for LanguageUtil.GetLanguageMsgByID. The account ids are those that
/// NewUIModifyScreen shows for the same checks and results.
/// </summary>
public class LangugeConfigID
{
    public const long UI_TIP_ACCOUNT_ID = 32608;
    public const long UI_TIP_PASSWORD_ID = 32609;
    public const long UI_ERROR_ID = 32613;
    public const long UI_TIP_PHONEID = 32615;
    public const long UI_TIP_CODEID = 32620;
    public const long UI_CHANGEOK = 71083;
    public const long UI_CHANGEERROR = 71084;
    public const long Account_name_exis = 71085;
    public const long Password_wrong_error = 71086;
    public const long Phone_Number_is_existed = 71087;
    //升级提示
    public const long ShengJiMsg006 = 6;
    public const long ShengJiMsg007 = 7;
    public const long ShengJiMsg008 = 8;
    public const long ShengJiMsg009 = 9;
}
