/*
 * A stored profile: its own Id, the UserId and CompanyId it links, optional contact and names, and
 * non-nullable Gender and Role.
 */
namespace Server.Account.SDK.Models.User;

using Server.Account.SDK.Enums;

public class UserProfileModel
{
    public long Id { get; set; }
    public long UserId { get; set; }
    public long CompanyId { get; set; }
    public string? Email { get; set; }
    public string? Cell { get; set; }
    public string? FirstName { get; set; }
    public string? LastName { get; set; }
    public Gender Gender { get; set; }
    public Role Role { get; set; }
}
