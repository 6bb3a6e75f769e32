/*
 * Email confirmation failures numbered from 0, so the default is Unknown and EmailNotFound is 5.
 */
namespace Server.Account.SDK.Models.FailResponses;

public enum ConfirmEmailFail
{
    Unknown,
    DataError,
    TryAgainLater,
    CodeIsExpired,
    WrongCode,
    EmailNotFound
}
