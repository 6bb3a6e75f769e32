/*
 * Pairs a token string with a code for signing in by OTP.
 */
namespace Server.Account.SDK.Models.Auth;

public class LoginByOtpRequest
{
    public string Token { get; set; } = "";
    public string Code { get; set; } = "";
}
