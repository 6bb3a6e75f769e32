/*
 * Reads, lists, adds, updates and deletes the profiles of a company through the manager user
 * routes, with UserFail as the failure type. Each method makes one RequestAsync call on a single
 * IHttpApiClient, which the constructor builds and Dispose releases. Calls for a single profile
 * address it by both its id and its company id.
 */
using JetBrains.Annotations;

namespace Server.Account.SDK.Concrete.Manager;

using Server.Account.SDK.Abstract.Manager;
using Server.Account.SDK.Enums;
using Server.Account.SDK.Models.FailResponses;
using Server.Account.SDK.Models.User;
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

    /// <summary>
    /// The id and company id travel as an anonymous object with Id and CompanyId properties, with
    /// no method passed.
    /// </summary>
    public Task<UserProfileModel> GetProfile(long id, long companyId)
    {
        return _commonHttpClient.RequestAsync<UserProfileModel, UserFail>(
            "/manager/user",
            new { Id = id, CompanyId = companyId });
    }

    public Task<bool> DeleteProfile(long id, long companyId)
    {
        return _commonHttpClient.RequestAsync<bool, UserFail>(
            "/manager/user",
            new { Id = id, CompanyId = companyId },
            HttpMethod.Delete);
    }

    /// <summary>
    /// Unless overridden, this asks for the first page of ten, ordered by Id descending; the reply
    /// holds that page's Items alongside a Total.
    /// </summary>
    public Task<UserProfilesPagingModel> GetProfiles(long companyId, int pageSize = 10, int page = 1,
        string orderBy = "Id", Order order = Order.Desc)
    {
        return _commonHttpClient.RequestAsync<UserProfilesPagingModel, UserFail>(
            "/manager/users",
            new { CompanyId = companyId, PageSize = pageSize, Page = page, OrderBy = orderBy, Order = order });
    }

    public Task<UserProfileModel> SetProfile(UserProfileUpdateModel model)
    {
        return _commonHttpClient.RequestAsync<UserProfileModel, UserFail>("/manager/user", model, HttpMethod.Patch);
    }

    public Task<UserProfileModel> AddProfile(UserProfileAddModel model)
    {
        return _commonHttpClient.RequestAsync<UserProfileModel, UserFail>("/manager/user", model, HttpMethod.Post);
    }

    public void Dispose()
    {
        _commonHttpClient.Dispose();
        GC.SuppressFinalize(this);
    }
}
