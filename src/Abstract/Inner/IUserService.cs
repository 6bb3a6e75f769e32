/*
 * Service-to-service user lookups scoped to a company: one profile, a batch by id array, combined
 * user and company info, and deletion by profile id.
 */
using JetBrains.Annotations;

namespace Server.Account.SDK.Abstract.Inner;

using Server.Account.SDK.Models.User;
using Server.Account.SDK.Models.User.UserAndCompanyInfo;
using System.Threading.Tasks;

[PublicAPI]
public interface IUserService
{
    Task<UserProfileModel> GetUserProfile(long userId, long companyId);
    Task<UserProfileModel[]> LookupUserProfile(long[] userIds, long companyId);
    Task<UserAndCompanyInfoModel> GetUserAndCompanyInfo(long userId, long companyId);

    /// <summary>
    /// Returns a plain Task, so finishing without an exception is the only sign of success.
    /// </summary>
    Task DeleteAsync(long userProfileId);
}
