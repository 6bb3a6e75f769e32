/*
 * Profile change addressed by Id, with every other field nullable, Gender included;
 * UserProfileUpdateModel extends it.
 */
namespace Server.Account.SDK.Models.User;

using Server.Account.SDK.Enums;

public class ProfileUpdateRequest
{
    public long Id { get; set; }
    public string? Email { get; set; }
    public string? Cell { get; set; }
    public string? FirstName { get; set; }
    public string? LastName { get; set; }
    public Gender? Gender { get; set; }
}
