/*
 * Token check reply naming the user; User starts as a new AuthUserInfo, not null.
 */
namespace Server.Account.SDK.Models.Auth;

public class AuthTokenCheckModel : IUserСontainer
{
    public AuthUserInfo User { get; set; } = new();
}
