/*
 * Implements the customer user contract against the /Users path: POST registers, PATCH updates,
 * and a call without an explicit method looks a profile up by login. Registration and update pass
 * UserFail as the failure type, while the lookup passes string.
 */
using System;
using JetBrains.Annotations;

namespace Server.Account.SDK.Concrete.Common;

using Server.Account.SDK.Abstract.Common;
using Server.Account.SDK.Models;
using Server.Account.SDK.Models.Auth;
using Server.Account.SDK.Models.User;
using Server.Lib.ApiInteraction.Abstract;
using Server.Lib.ApiInteraction.Concrete;
using System.Threading.Tasks;

[PublicAPI]
public class UserService : IUserService, IDisposable
{
    private readonly IHttpApiClient _commonHttpClient;

    public UserService(string host, IRequestContainer requestContainer)
    {
        _commonHttpClient = new RestApiClient(new HttpClientHandler(host), requestContainer);
    }

    public UserService(HttpClient httpClient, IRequestContainer requestContainer)
    {
        _commonHttpClient = new RestApiClient(httpClient, requestContainer);
    }

    public Task<SimpleObject<long>> ManualRegister(
        ManualRegisterCustomerRequest request)
    {
        return _commonHttpClient.RequestAsync<SimpleObject<long>, Models.FailResponses.UserFail>(
            "/Users",
            request,
            HttpMethod.Post);
    }

    public Task<UserProfileModel> Update(ProfileUpdateRequest request)
    {
        return _commonHttpClient.RequestAsync<UserProfileModel, Models.FailResponses.UserFail>(
            "/Users",
            request,
            HttpMethod.Patch);
    }
    
    public Task<UserProfileModel?> FindUserProfile(string login)
    {
        // No HTTP method argument is given, so RequestAsync's behaviour without one decides the
        // verb; the login goes out as an anonymous object with a single login member.
        return _commonHttpClient.RequestAsync<UserProfileModel?, string>(
            "/Users",
            new { login });
    }
    
    public void Dispose()
    {
        // Writes a fixed line to standard output every time the service is disposed, before the
        // client is released.
        Console.WriteLine("Server.Account.SDK.Concrete.Common.UserService Dispose");
        _commonHttpClient.Dispose();
        GC.SuppressFinalize(this);
    }
}
