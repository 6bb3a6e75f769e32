/*
 * Manager contract for user profiles within a company: get, delete, add and update a single
 * profile, and page through all of them.
 */
namespace Server.Account.SDK.Abstract.Manager;

using Server.Account.SDK.Enums;
using Server.Account.SDK.Models.User;
using System.Threading.Tasks;

public interface IUserService
{
    Task<UserProfileModel> GetProfile(long id, long companyId);
    Task<bool> DeleteProfile(long id, long companyId);
    /// <summary>
    /// Called with only companyId, this asks for page 1 of 10 profiles sorted by Id in Order.Desc.
    /// </summary>
    Task<UserProfilesPagingModel> GetProfiles(long companyId, int pageSize = 10, int page = 1, string orderBy = "Id",
        Order order = Order.Desc);
    Task<UserProfileModel> SetProfile(UserProfileUpdateModel model);
    Task<UserProfileModel> AddProfile(UserProfileAddModel model);
}
