/*
 * Request pairing an email address with a confirmation code.
 */
namespace Server.Account.SDK.Models.Auth;

public class AuthEmailConfirmationModel
{
    public string Email { get; set; } = "";
    public string Code { get; set; } = "";
}
