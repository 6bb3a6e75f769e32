/*
 * External sign-in: a provider name and key, plus an optional email.
 */
namespace Server.Account.SDK.Models.Auth;

public class SignInByProviderRequest
{
    public string Provider { get; set; } = "";
    public string ProviderKey { get; set; } = "";
    public string? Email { get; set; }
}
