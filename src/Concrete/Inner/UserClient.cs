/*
 * Implements the inner user contract by calling /inner/user endpoints through one REST client.
 * Each lookup sends an anonymous object holding the user id or ids and the company id, with no
 * explicit HTTP method, and DeleteAsync sends DELETE with the profile id. GetUserProfile passes
 * UserFail as the failure type, and the other lookups pass string.
 */
using JetBrains.Annotations;

namespace Server.Account.SDK.Concrete.Inner;

using Server.Account.SDK.Abstract.Inner;
using Server.Lib.ApiInteraction.Abstract;
using Server.Lib.ApiInteraction.Concrete;
using System.Threading.Tasks;

[PublicAPI]
public class UserClient : IUserService, IDisposable
{
    private readonly IHttpApiClient _commonHttpClient;

    public UserClient(string host, IRequestContainer requestContainer)
    {
        _commonHttpClient = new RestApiClient(new HttpClientHandler(host), requestContainer);
    }

    public UserClient(HttpClient httpClient, IRequestContainer requestContainer)
    {
        _commonHttpClient = new RestApiClient(httpClient, requestContainer);
    }

    public Task<Models.User.UserProfileModel> GetUserProfile(long userId, long companyId)
    {
        return _commonHttpClient.RequestAsync<Models.User.UserProfileModel, Models.FailResponses.UserFail>(
            "/inner/user/GetUserProfile",
            new
            {
                UserId = userId,
                CompanyId = companyId
            });
    }
    
    public Task<Models.User.UserProfileModel[]> LookupUserProfile(long[] userIds, long companyId)
    {
        return _commonHttpClient.RequestAsync<Models.User.UserProfileModel[], string>(
            "/inner/user/LookupUserProfile",
            new
            {
                userIds = userIds,
                CompanyId = companyId
            });
    }

    public Task<Models.User.UserAndCompanyInfo.UserAndCompanyInfoModel> GetUserAndCompanyInfo(long userId,
        long companyId)
    {
        return _commonHttpClient.RequestAsync<Models.User.UserAndCompanyInfo.UserAndCompanyInfoModel, string>(
            "/inner/user/GetUserAndCompanyInfo",
            new
            {
                UserId = userId,
                CompanyId = companyId
            });
    }
    public Task DeleteAsync(long userProfileId)
        => _commonHttpClient.RequestAsync<string>("/inner/user",
            new { UserProfileId = userProfileId },
            HttpMethod.Delete);
    public void Dispose()
    {
        _commonHttpClient.Dispose();
        GC.SuppressFinalize(this);
    }
}
