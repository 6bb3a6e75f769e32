/*
 * Two-step email one-time-code login: SendOtpAsync asks for a code, then LoginAsync trades that
 * code for an auth token.
 */
using JetBrains.Annotations;

namespace Server.Account.SDK.Abstract.Common;

using Server.Account.SDK.Models.Auth;
using System.Threading.Tasks;

[PublicAPI]
public interface IEmailOtpAuthService
{
    Task<OtpTokenResponse> SendOtpAsync(SendOtpRequest request);
    Task<AuthTokenResponse> LoginAsync(LoginByOtpRequest request);
}
