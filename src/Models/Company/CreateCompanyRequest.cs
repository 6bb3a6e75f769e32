/*
 * New company request whose only field, Name, may be null.
 */
namespace Server.Account.SDK.Models.Company;

public class CreateCompanyRequest
{
    public string? Name { get; set; }
}
