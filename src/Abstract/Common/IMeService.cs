/*
 * Contract for reading and changing the current profile and password; GetProfile takes an int
 * company id where the other contracts use long.
 */
using JetBrains.Annotations;

namespace Server.Account.SDK.Abstract.Common;

using Server.Account.SDK.Models.Me;
using System.Threading.Tasks;

[PublicAPI]
public interface IMeService
{
    Task<MeProfileModel> SetProfile(MeProfileUpdateModel model);
    Task<MeProfileModel> GetProfile(int companyId, long userId);
    Task<bool?> SetPassword(MePasswdModel model);
}
