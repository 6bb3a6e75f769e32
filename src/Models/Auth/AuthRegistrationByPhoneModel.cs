/*
 * Registration request carrying just a phone number, empty by default.
 */
namespace Server.Account.SDK.Models.Auth;

public class AuthRegistrationByPhoneModel
{
    public string Phone { get; set; } = "";
}
