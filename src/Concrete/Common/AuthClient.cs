/*
 * Implements the public authentication contract as thin wrappers over one shared REST client. Each
 * method sends its model to a fixed /Auth path with a fixed HTTP verb and hands back the client's
 * task. The second type argument of each RequestAsync call names the failure type given to the
 * client for that endpoint. A constructor creates the client and Dispose releases it.
 */
using JetBrains.Annotations;

namespace Server.Account.SDK.Concrete.Common;

using Server.Account.SDK.Abstract.Common;
using Server.Account.SDK.Models.Auth;
using Server.Lib.ApiInteraction.Abstract;
using Server.Lib.ApiInteraction.Concrete;
using System.Threading.Tasks;

[PublicAPI]
public class AuthClient : IAuthService, IDisposable
{
    /// <summary>
    /// Created once in a constructor, reused for every request and released in Dispose.
    /// </summary>
    private readonly IHttpApiClient _commonHttpClient;
    
    /// <summary>
    /// Builds its own handler from the host string, so the REST client is created here instead of
    /// being supplied.
    /// </summary>
    public AuthClient(string host, IRequestContainer requestContainer)
    {
        _commonHttpClient = new RestApiClient(new HttpClientHandler(host), requestContainer);
    }
    
    /// <summary>
    /// Wraps an HttpClient the caller supplies, so the caller configures it before construction.
    /// </summary>
    public AuthClient(HttpClient httpClient, IRequestContainer requestContainer)
    {
        _commonHttpClient = new RestApiClient(httpClient, requestContainer);
    }

    public Task<bool?> PasswdConfirm(AuthPasswdConfirmModel model)
    {
        // Passes PasswordFail as the failure type; the nullable bool allows a result with no
        // value.
        return _commonHttpClient.RequestAsync<bool?, Models.FailResponses.PasswordFail>(
            "/Auth/passwd/confirm",
            model,
            HttpMethod.Post
        );
    }

    /// <summary>
    /// The stamp is escaped before it is appended to the path, so characters like '/' or '?' in it
    /// stay part of the stamp.
    /// </summary>
    public Task<bool> EmailRegistrationConfirm(string securityStamp)
    {
        // Sends PUT with no body; the escaped stamp in the path is the only data carried.
        return _commonHttpClient.RequestAsync<bool, Models.FailResponses.RegisterFail>(
            "/Auth/register/byEmail/" + Uri.EscapeDataString(securityStamp),
            null,
            HttpMethod.Put
        );
    }

    public Task<PhoneAuthTokenResponse> LoginByCode(AuthLoginByCodeModel model)
    {
        return _commonHttpClient.RequestAsync<PhoneAuthTokenResponse, Models.FailResponses.AuthFail>(
            "/Auth/login/byCode",
            model,
            HttpMethod.Put
            );
    }

    public Task<PhoneAuthRegistrationByPhoneResultResponse> RegisterByPhone(AuthRegistrationByPhoneModel model)
    {
        // Here the failure type is the response type itself, so a failed registration is described
        // by the same model as a successful one.
        return _commonHttpClient.RequestAsync<PhoneAuthRegistrationByPhoneResultResponse, PhoneAuthRegistrationByPhoneResultResponse?>(
            "/Auth/register/byPhone",
            model,
            HttpMethod.Post
        );
    }

    public async Task<AuthRegistrationByEmailResultModel> RegisterByEmail(AuthRegistrationByEmailModel model)
    {
        return await _commonHttpClient.RequestAsync<AuthRegistrationByEmailResultModel, Models.FailResponses.AuthFail>(
            "/Auth/register/byEmail",
            model,
            HttpMethod.Post
        );
    }

    public async Task<AuthTokenResponse> LoginByEmail(AuthLoginByEmailModel model)
    {
        return await _commonHttpClient.RequestAsync<AuthTokenResponse, Models.FailResponses.AuthFail>(
            "/Auth/login/byEmail",
            model,
            HttpMethod.Post
        );
    }

    public Task<bool?> PasswdForgot(AuthPasswdForgotModel model)
    {
        return _commonHttpClient.RequestAsync<bool?, Models.FailResponses.PasswordFail>(
            "/Auth/passwd/forgot",
            model,
            HttpMethod.Post
        );
    }

    public Task<AuthEmailConfirmationResultModel> EmailConfirmationSend(AuthEmailConfirmationSendModel model)
    {
        // Uses the result model for both success and failure, so callers inspect one shape either
        // way.
        return _commonHttpClient.RequestAsync<AuthEmailConfirmationResultModel, AuthEmailConfirmationResultModel>(
            "/Auth/sendEmailConfirmation",
            model,
            HttpMethod.Put
        );
    }

    /// <summary>
    /// This overload takes RefreshTokenTokenRequest and is not the one the interface declares, so
    /// it is reachable only through an AuthClient reference.
    /// </summary>
    public Task<AuthTokenResponse> RefreshToken(RefreshTokenTokenRequest request)
    {
        return _commonHttpClient.RequestAsync<AuthTokenResponse, Models.FailResponses.AuthFail>(
            "/Auth/refreshToken",
            request,
            HttpMethod.Post);
    }
    
    /// <summary>
    /// Implements IAuthService.RefreshToken and posts to a different path from the overload above.
    /// </summary>
    public Task<AuthTokenResponse> RefreshToken(RefreshTokenRequest request)
    {
        return _commonHttpClient.RequestAsync<AuthTokenResponse, Models.FailResponses.AuthFail>(
            "/Auth/refreshAuthToken",
            request,
            HttpMethod.Post);
    }

    public Task<bool?> EmailConfirmationResend(AuthEmailConfirmationResendModel model)
    {
        // Passes object as the failure type, so no fail enum is tied to this endpoint;
        // EmailConfirmation below does the same.
        return _commonHttpClient.RequestAsync<bool?, object>(
            "/Auth/resendEmailConfirmation",
            model,
            HttpMethod.Put
        );
    }

    public Task<bool?> EmailConfirmation(AuthEmailConfirmationModel model)
    {
        return _commonHttpClient.RequestAsync<bool?, object>(
            "/Auth/confirmEmailOtp",
            model,
            HttpMethod.Put
        );
    }
    
    public void Dispose()
    {
        // Releases the shared REST client; the readonly field still points at it afterwards.
        _commonHttpClient.Dispose();
        // Tells the runtime not to run a finalizer for this object, as in the usual dispose
        // pattern.
        GC.SuppressFinalize(this);
    }
}
