/*
 * Reply holding only the result code of a phone registration.
 */
namespace Server.Account.SDK.Models.Auth;

using Server.Account.SDK.Enums;

public class PhoneAuthRegistrationByPhoneResultResponse
{
    public AuthRegistrationCodeResult Result { get; set; }
}
