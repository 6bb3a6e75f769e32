/*
 * Client for the inner auth routes: it checks an access token, registers a user by hand and signs
 * a user in through an external provider. Each method is a single RequestAsync call on one
 * IHttpApiClient, with AuthFail or UserFail as the failure type. The constructor builds that
 * client from a host string or from a caller's HttpClient, and Dispose releases it.
 */
using JetBrains.Annotations;

namespace Server.Account.SDK.Concrete.Inner;

using Server.Account.SDK.Abstract.Inner;
using Server.Account.SDK.Models;
using Server.Account.SDK.Models.Auth;
using Server.Account.SDK.Models.FailResponses;
using Server.Lib.ApiInteraction.Abstract;
using Server.Lib.ApiInteraction.Concrete;
using System.Threading.Tasks;

[PublicAPI]
public class AuthClient : IAuthService, IDisposable
{
    private readonly IHttpApiClient _commonHttpClient;

    public AuthClient(string host, IRequestContainer requestContainer)
    {
        _commonHttpClient = new RestApiClient(new HttpClientHandler(host), requestContainer);
    }

    public AuthClient(HttpClient httpClient, IRequestContainer requestContainer)
    {
        _commonHttpClient = new RestApiClient(httpClient, requestContainer);
    }

    /// <summary>
    /// The token travels as an anonymous object with a single Token property rather than as a typed
    /// model, and no method is passed.
    /// </summary>
    public Task<AuthTokenCheckModel> TokenCheck(string token)
    {
        return _commonHttpClient.RequestAsync<AuthTokenCheckModel, AuthFail>(
            "/inner/auth/TokenCheck",
            new { Token = token });
    }

    /// <summary>
    /// The new number comes back wrapped in SimpleObject&lt;long&gt;, so callers read it from
    /// Value.
    /// </summary>
    public Task<SimpleObject<long>> ManualRegister(ManualRegisterRequest model)
    {
        return _commonHttpClient.RequestAsync<SimpleObject<long>, UserFail>(
            "/inner/auth/ManualRegister",
            model,
            HttpMethod.Post);
    }

    public Task<AuthTokenResponse> SignInByProvider(SignInByProviderRequest request)
    {
        return _commonHttpClient.RequestAsync<AuthTokenResponse, AuthFail>(
            "/inner/auth/SignInByProvider",
            request,
            HttpMethod.Post);
    }

    public void Dispose()
    {
        _commonHttpClient.Dispose();
        GC.SuppressFinalize(this);
    }
}
