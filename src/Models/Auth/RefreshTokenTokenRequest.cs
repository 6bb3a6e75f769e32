/*
 * Refresh request carrying a token alongside the refresh token.
 */
namespace Server.Account.SDK.Models.Auth;

public class RefreshTokenTokenRequest
{
    public string Token { get; set; } = "";
    public string RefreshToken { get; set; } = "";
}
