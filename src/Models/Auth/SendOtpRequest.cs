/*
 * Names the email address for which an OTP is requested.
 */
namespace Server.Account.SDK.Models.Auth;

public class SendOtpRequest
{
    public string Email { get; set; } = "";
}
