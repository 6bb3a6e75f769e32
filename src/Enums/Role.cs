/*
 * User roles; an unset role has the value 0 and reads as Unknown rather than Customer.
 */
namespace Server.Account.SDK.Enums;

public enum Role
{
    Unknown = 0,
    Admin = 1,
    CompanyAdmin = 2,
    Customer = 3
}
