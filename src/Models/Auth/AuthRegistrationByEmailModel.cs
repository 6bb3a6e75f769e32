/*
 * Registration request with an email and password, both empty by default.
 */
namespace Server.Account.SDK.Models.Auth;

public class AuthRegistrationByEmailModel
{
    public string Email { get; set; } = "";
    public string Password { get; set; } = "";
}
