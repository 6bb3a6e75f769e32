/*
 * Request naming the email address to send a confirmation again.
 */
namespace Server.Account.SDK.Models.Auth;

public class AuthEmailConfirmationResendModel
{
    public string Email { get; set; } = "";
}
