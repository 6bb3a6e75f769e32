/*
 * Same shape as the admin invite: a company id and an email.
 */
namespace Server.Account.SDK.Models.Auth;

public class InviteUserRequestModel
{
    public long CompanyId { get; set; }
    public string Email { get; set; } = "";
}
