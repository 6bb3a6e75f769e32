/*
 * Profile change keyed by CompanyId, whose contact, name and Gender fields are all nullable.
 */
namespace Server.Account.SDK.Models.Me;

using Server.Account.SDK.Enums;

public class MeProfileUpdateModel
{
    public long CompanyId { get; set; }
    public string? Email { get; set; }
    public string? Cell { get; set; }
    public string? FirstName { get; set; }
    public string? LastName { get; set; }
    public Gender? Gender { get; set; }
}
