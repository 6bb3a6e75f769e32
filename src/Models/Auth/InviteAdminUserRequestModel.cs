/*
 * Request inviting an email address into the company with this id.
 */
namespace Server.Account.SDK.Models.Auth;

public class InviteAdminUserRequestModel
{
    public long CompanyId { get; set; }
    public string Email { get; set; } = "";
}
