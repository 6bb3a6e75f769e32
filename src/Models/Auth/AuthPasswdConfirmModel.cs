/*
 * Request pairing a hash string with a password, both empty by default.
 */
namespace Server.Account.SDK.Models.Auth;

public class AuthPasswdConfirmModel
{
    public string Hash { get; set; } = "";
    public string Password { get; set; } = "";
}
