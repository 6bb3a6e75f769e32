/*
 * ProfileUpdateRequest plus a CompanyId and an optional Role.
 */
namespace Server.Account.SDK.Models.User;

using Server.Account.SDK.Enums;

public class UserProfileUpdateModel : ProfileUpdateRequest
{
    public long CompanyId { get; set; }
    public Role? Role { get; set; }
}
