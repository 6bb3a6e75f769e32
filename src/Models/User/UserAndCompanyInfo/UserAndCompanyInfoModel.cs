/*
 * Pairs a user profile with a company; both start as new objects, not null.
 */
namespace Server.Account.SDK.Models.User.UserAndCompanyInfo;

using Server.Account.SDK.Models.Company;

public class UserAndCompanyInfoModel
{
    public UserProfileModel User { get; set; } = new();
    public CompanyResponse Company { get; set; } = new();
}
