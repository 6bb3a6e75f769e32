/*
 * Declares the public authentication contract: registration and login by email or phone, password
 * reset, email confirmation and token refresh. Every member is asynchronous and returns either a
 * result model or a flag, so a caller awaits one request per operation.
 */
using JetBrains.Annotations;

namespace Server.Account.SDK.Abstract.Common;

using Server.Account.SDK.Models.Auth;
using System.Threading.Tasks;

[PublicAPI]
public interface IAuthService
{
    Task<AuthRegistrationByEmailResultModel> RegisterByEmail(AuthRegistrationByEmailModel model);
    Task<AuthTokenResponse> LoginByEmail(AuthLoginByEmailModel model);
    Task<bool?> PasswdForgot(AuthPasswdForgotModel model);
    Task<bool?> PasswdConfirm(AuthPasswdConfirmModel model);
    /// <summary>
    /// Unlike the other confirmation members, this one takes a raw security stamp instead of a
    /// model and returns a non-nullable flag.
    /// </summary>
    Task<bool> EmailRegistrationConfirm(string securityStamp);
    Task<PhoneAuthTokenResponse> LoginByCode(AuthLoginByCodeModel model);
    Task<PhoneAuthRegistrationByPhoneResultResponse> RegisterByPhone(AuthRegistrationByPhoneModel model);
    Task<bool?> EmailConfirmationResend(AuthEmailConfirmationResendModel model);
    Task<bool?> EmailConfirmation(AuthEmailConfirmationModel model);
    Task<AuthEmailConfirmationResultModel> EmailConfirmationSend(AuthEmailConfirmationSendModel model);
    Task<AuthTokenResponse> RefreshToken(RefreshTokenRequest request);
}
