/*
 * Holds just a user id; GetCompanies lists companies by it.
 */
namespace Server.Account.SDK.Models.Auth;

public class TokenData
{
    public long UserId { get; set; }
}
