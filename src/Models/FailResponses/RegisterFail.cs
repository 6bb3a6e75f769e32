/*
 * Registration failures: Unknown 0, AlreadyExists 1 and ConfirmationError 2;
 * EmailRegistrationConfirm uses this type.
 */
namespace Server.Account.SDK.Models.FailResponses;

public enum RegisterFail
{
    Unknown,
    AlreadyExists,
    ConfirmationError
}
