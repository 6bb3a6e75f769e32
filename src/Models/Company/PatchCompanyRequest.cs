/*
 * Company change: the Id to change and an optional new Name.
 */
namespace Server.Account.SDK.Models.Company;

public class PatchCompanyRequest
{
    public long Id { get; set; }
    public string? Name { get; set; }
}
