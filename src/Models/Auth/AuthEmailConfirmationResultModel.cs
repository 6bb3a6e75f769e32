/*
 * Email confirmation reply holding an AuthRegistrationCodeResult and a ConfirmEmailFail value.
 */
namespace Server.Account.SDK.Models.Auth;

using Server.Account.SDK.Enums;
using Server.Account.SDK.Models.FailResponses;

public class AuthEmailConfirmationResultModel
{
    public AuthRegistrationCodeResult Result { get; set; }
    public ConfirmEmailFail Fail { get; set; }
}
