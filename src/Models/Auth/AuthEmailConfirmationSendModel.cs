/*
 * Request naming the email address a confirmation should go to.
 */
namespace Server.Account.SDK.Models.Auth;

public class AuthEmailConfirmationSendModel
{
    public string Email { get; set; } = "";
}
