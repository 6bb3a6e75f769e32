/*
 * Invite failures: Unknown is the default 0, DataError is 1 and InviteExpired is 2.
 */
namespace Server.Account.SDK.Models.FailResponses;

public enum InviteFail
{
    Unknown,
    DataError,
    InviteExpired
}
