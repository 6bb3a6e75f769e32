/*
 * Auth failure reasons numbered implicitly from 0, so Unknown is the default and EmailNotConfirmed
 * is 3.
 */
namespace Server.Account.SDK.Models.FailResponses;

public enum AuthFail
{
    Unknown,
    UserNotFoundByCredentials,
    InvalidToken,
    EmailNotConfirmed
}
