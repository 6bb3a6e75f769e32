/*
 * Sign-in request pairing a phone number with a code.
 */
namespace Server.Account.SDK.Models.Auth;

public class AuthLoginByCodeModel
{
    public string Phone { get; set; } = "";
    public string Code { get; set; } = "";
}
