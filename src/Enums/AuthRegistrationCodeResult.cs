/*
 * Registration outcome with explicit values, so default(AuthRegistrationCodeResult) is Failed, not
 * Ok.
 */
namespace Server.Account.SDK.Enums;

public enum AuthRegistrationCodeResult
{
    Ok = 1,
    Failed = 0
}
