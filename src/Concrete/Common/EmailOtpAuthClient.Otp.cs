/*
 * Two-step email OTP sign-in: SendOtpAsync posts the email and gets a token back. LoginAsync posts
 * a token and code to get an access and refresh token pair. Both type their failures as
 * ConfirmEmailFail.
 */
namespace Server.Account.SDK.Concrete.Common;

using Server.Account.SDK.Models.Auth;
using System.Threading.Tasks;

public partial class EmailOtpAuthClient
{
    public Task<OtpTokenResponse> SendOtpAsync(SendOtpRequest request)
    {
        return _commonHttpClient.RequestAsync<OtpTokenResponse, Models.FailResponses.ConfirmEmailFail>(
            "/Auth/sendOtp",
            request,
            HttpMethod.Post);
    }

    public Task<AuthTokenResponse> LoginAsync(LoginByOtpRequest request)
    {
        return _commonHttpClient.RequestAsync<AuthTokenResponse, Models.FailResponses.ConfirmEmailFail>(
            "/Auth/login/byOtp",
            request,
            HttpMethod.Post);
    }
}
