/*
 * Request naming the email address of a forgotten password.
 */
namespace Server.Account.SDK.Models.Auth;

public class AuthPasswdForgotModel
{
    public string Email { get; set; } = "";
}
