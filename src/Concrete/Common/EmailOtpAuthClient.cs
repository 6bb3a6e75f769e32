/*
 * Creates and owns the REST client used for email one-time-code login, and releases it on Dispose.
 * The class is declared partial, and either constructor sets up the single client its members
 * share.
 */
using JetBrains.Annotations;

namespace Server.Account.SDK.Concrete.Common;

using Server.Account.SDK.Abstract.Common;
using Server.Lib.ApiInteraction.Abstract;
using Server.Lib.ApiInteraction.Concrete;

[PublicAPI]
public partial class EmailOtpAuthClient : IEmailOtpAuthService, IDisposable
{
    private readonly IHttpApiClient _commonHttpClient;
    
    public EmailOtpAuthClient(string host, IRequestContainer requestContainer)
    {
        _commonHttpClient = new RestApiClient(new HttpClientHandler(host), requestContainer);
    }
    
    public EmailOtpAuthClient(HttpClient httpClient, IRequestContainer requestContainer)
    {
        _commonHttpClient = new RestApiClient(httpClient, requestContainer);
    }
    
    public void Dispose()
    {
        _commonHttpClient.Dispose();
        GC.SuppressFinalize(this);
    }
}
