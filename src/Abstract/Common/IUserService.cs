/*
 * Customer-side user contract: registration returns the new id wrapped in SimpleObject<long>,
 * Update returns the changed profile, and FindUserProfile looks a profile up by login.
 */
using JetBrains.Annotations;

namespace Server.Account.SDK.Abstract.Common;

using Server.Account.SDK.Models;
using Server.Account.SDK.Models.Auth;
using Server.Account.SDK.Models.User;
using System.Threading.Tasks;

[PublicAPI]
public interface IUserService
{
    Task<SimpleObject<long>> ManualRegister(
        ManualRegisterCustomerRequest request);
    Task<UserProfileModel> Update(ProfileUpdateRequest request);
    /// <summary>
    /// The nullable result means a caller must handle a login with no matching profile.
    /// </summary>
    Task<UserProfileModel?> FindUserProfile(string login);
}
