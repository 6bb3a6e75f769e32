/*
 * Service-to-service auth contract: checks a token, registers a user manually and signs in through
 * an external provider, each in one awaited call.
 */
using JetBrains.Annotations;

namespace Server.Account.SDK.Abstract.Inner;

using Server.Account.SDK.Models;
using Server.Account.SDK.Models.Auth;
using System.Threading.Tasks;

[PublicAPI]
public interface IAuthService
{
    Task<AuthTokenCheckModel> TokenCheck(string token);
    Task<SimpleObject<long>> ManualRegister(ManualRegisterRequest model);
    Task<AuthTokenResponse> SignInByProvider(SignInByProviderRequest request);
}
