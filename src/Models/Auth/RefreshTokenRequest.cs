/*
 * Refresh request carrying only the refresh token, empty by default.
 */
namespace Server.Account.SDK.Models.Auth;

public class RefreshTokenRequest
{
    public string RefreshToken { get; set; } = "";
}
