/*
 * Lets any model expose a settable AuthUserInfo User, so shared code can read or fill it.
 */
using JetBrains.Annotations;

namespace Server.Account.SDK.Models.Auth;

[PublicAPI]
public interface IUserСontainer
{
    public AuthUserInfo User { get; set; }
}
