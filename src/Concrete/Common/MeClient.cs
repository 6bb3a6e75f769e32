/*
 * Implements the current-user contract over a REST client, sending every call to /Me or /Me/Passwd
 * with MeFail as the failure type. Updates use PATCH and reads use GET, and Dispose releases the
 * client created by either constructor.
 */
using JetBrains.Annotations;

namespace Server.Account.SDK.Concrete.Common;

using Server.Account.SDK.Abstract.Common;
using Server.Account.SDK.Models.Me;
using Server.Lib.ApiInteraction.Abstract;
using Server.Lib.ApiInteraction.Concrete;
using System.Threading.Tasks;

[PublicAPI]
public class MeClient : IMeService, IDisposable
{
    private readonly IHttpApiClient _commonHttpClient;

    public MeClient(string host, IRequestContainer requestContainer)
    {
        _commonHttpClient = new RestApiClient(new HttpClientHandler(host), requestContainer);
    }

    public MeClient(HttpClient httpClient, IRequestContainer requestContainer)
    {
        _commonHttpClient = new RestApiClient(httpClient, requestContainer);
    }

    public async Task<MeProfileModel> SetProfile(MeProfileUpdateModel model)
    {
        return await _commonHttpClient.RequestAsync<MeProfileModel, Models.FailResponses.MeFail>(
            "/Me",
            model,
            HttpMethod.Patch
        );
    }

    public async Task<MeProfileModel> GetProfile(int companyId, long userId)
    {
        return await _commonHttpClient.RequestAsync<MeProfileModel, Models.FailResponses.MeFail>(
            "/Me",
            new { CompanyId = companyId, UserId = userId },
            HttpMethod.Get
        );
    }

    public async Task<bool?> SetPassword(MePasswdModel model)
    {
        // Returns the nullable flag from the password change; failures are typed as MeFail like
        // the other calls here.
        return await _commonHttpClient.RequestAsync<bool?, Models.FailResponses.MeFail>(
            "/Me/Passwd",
            model,
            HttpMethod.Patch
        );
    }

    public void Dispose()
    {
        // Releases the client; GC.SuppressFinalize follows the usual dispose pattern.
        _commonHttpClient.Dispose();
        GC.SuppressFinalize(this);
    }
}
