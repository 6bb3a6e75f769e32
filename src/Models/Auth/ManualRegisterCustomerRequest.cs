/*
 * Hand registration of a customer into a company, with email, cell, first and last name all
 * nullable.
 */
namespace Server.Account.SDK.Models.Auth;

public class ManualRegisterCustomerRequest
{
    public long CompanyId { get; set; }
    public string? Email { get; set; }
    public string? Cell { get; set; }
    public string? FirstName { get; set; }
    public string? LastName { get; set; }
}
