/*
 * Adds nothing to AuthTokenResponse; it is the same access and refresh token pair.
 */
namespace Server.Account.SDK.Models.Auth;

public class PhoneAuthTokenResponse : AuthTokenResponse;
