/*
 * Password failure reasons numbered from 0, so Unknown is the default and WrongEmail is 5.
 */
namespace Server.Account.SDK.Models.FailResponses;

public enum PasswordFail
{
    Unknown,
    UserProfileByIdNotFound,
    HashExpired,
    PasswordMatch,
    NotReliable,
    WrongEmail
}
