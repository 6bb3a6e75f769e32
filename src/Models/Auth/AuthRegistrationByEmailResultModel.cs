/*
 * Reply holding only the AuthRegistrationCodeResult of an email registration.
 */
namespace Server.Account.SDK.Models.Auth;

using Server.Account.SDK.Enums;

public class AuthRegistrationByEmailResultModel
{
    public AuthRegistrationCodeResult Result { get; set; }
}
