/*
 * Sign-in request with email and password, both empty by default.
 */
namespace Server.Account.SDK.Models.Auth;

public class AuthLoginByEmailModel
{
    public string Email { get; set; } = "";
    public string Password { get; set; } = "";
}
