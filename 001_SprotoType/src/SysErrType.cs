/// <summary>
/// Result of System_ChangePassword, as NewUIModifyScreen reads the same codes.
/// </summary>
public enum SysErrType
{
    Success = 1,
    AccountNameIsExisted = 2,
    PasswordIsWrong = 3,
    PhoneNumberIsExisted = 4,
    AccountNameRuleError = 6,
}
