/*
 * A company as returned: an Id and a Name that is empty by default.
 */
namespace Server.Account.SDK.Models.Company;

public class CompanyResponse
{
    public long Id { get; set; }
    public string Name { get; set; } = "";
}
