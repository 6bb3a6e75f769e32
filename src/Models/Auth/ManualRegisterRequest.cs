/*
 * Hand registration into a company with optional email and cell, a password and a Role.
 */
namespace Server.Account.SDK.Models.Auth;

using Server.Account.SDK.Enums;

public class ManualRegisterRequest
{
    public long CompanyId { get; set; }
    public string? Email { get; set; }
    public string? Cell { get; set; }
    public string Password { get; set; } = "";
    public Role Role { get; set; }
}
