/*
 * Invitation confirmation: the invite's hash plus a password, both empty by default.
 */
namespace Server.Account.SDK.Models.Auth;

public class ConfirmInviteRequestModel
{
    public string Hash { get; set; } = "";
    public string Password { get; set; } = "";
}
