/*
 * Identity behind a token: user and company ids, an optional email and a Role.
 */
namespace Server.Account.SDK.Models.Auth;

using Server.Account.SDK.Enums;

public class AuthUserInfo
{
    public long UserId { get; set; }
    public long CompanyId { get; set; }
    public string? Email { get; set; }
    public Role Role { get; set; }
}
