/*
 * Access and refresh token pair, each an empty string by default.
 */
namespace Server.Account.SDK.Models.Auth;

public class AuthTokenResponse
{
    public string AccessToken { get; set; } = "";
    public string RefreshToken { get; set; } = "";
}
