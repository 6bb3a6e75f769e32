/*
 * Password change request pairing the old password with the new one.
 */
namespace Server.Account.SDK.Models.Me;

public class MePasswdModel
{
    public string OldPassword { get; set; } = "";
    public string NewPassword { get; set; } = "";
}
