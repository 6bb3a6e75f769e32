/*
 * Identifies one company by Id for the read and delete company calls.
 */
namespace Server.Account.SDK.Models.Company;

public class CompanyRequest
{
    public long Id { get; set; }
}
