/*
 * Reply to an OTP request: a token string, empty by default.
 */
namespace Server.Account.SDK.Models.Auth;

public class OtpTokenResponse
{
    public string Token { get; set; } = "";
}
