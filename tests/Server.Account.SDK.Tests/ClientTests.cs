/*
 * Exercises the account SDK clients end to end against an in-memory host built by
 * WebApplicationFactory. Each test creates its own users or companies with unique emails, so tests
 * do not depend on each other's data. Codes, hashes and one-time passwords that the server would
 * send out are read back through the host's /outbox endpoint. SignIn logs a user in and stores the
 * bearer token in the shared _headers container, and only clients built with _headers send that
 * token.
 */
namespace Server.Account.SDK.Tests;

using Microsoft.AspNetCore.Mvc.Testing;
using Server.Account.SDK.Concrete.Common;
using Server.Account.SDK.Concrete.Manager;
using Server.Account.SDK.Enums;
using Server.Account.SDK.Models.Auth;
using Server.Account.SDK.Models.FailResponses;
using Server.Lib.ApiInteraction.Concrete;
using InnerAuthClient = Server.Account.SDK.Concrete.Inner.AuthClient;
using InnerUserClient = Server.Account.SDK.Concrete.Inner.UserClient;

public class ClientTests(WebApplicationFactory<Program> factory) : IClassFixture<WebApplicationFactory<Program>>
{
    /// <summary>
    /// Per test instance, since xUnit builds a new class instance for every test; SignIn writes the
    /// Authorization header here, and MeClient, EmailOtpAuthClient and InnerUserClient are created
    /// with it.
    /// </summary>
    private readonly RequestContainer _headers = new();
    /// <summary>
    /// The field clients each get a separate RequestContainer, so SignIn's token is never added to
    /// their requests.
    /// </summary>
    private readonly AuthClient _auth = new(factory.CreateClient(), new RequestContainer());
    private readonly UserService _users = new(factory.CreateClient(), new RequestContainer());
    private readonly InnerAuthClient _innerAuth = new(factory.CreateClient(), new RequestContainer());
    private readonly AccountClient _accounts = new(factory.CreateClient(), new RequestContainer());
    private readonly UserClient _managerUsers = new(factory.CreateClient(), new RequestContainer());

    /// <summary>
    /// The "N" format gives 32 hex digits with no hyphens, so the address needs no URL escaping
    /// when passed to Outbox.
    /// </summary>
    private static string NewEmail() => Guid.NewGuid().ToString("N") + "@mail.test";

    /// <summary>
    /// Returns the raw body the host recorded for a recipient; tests pass it directly as a
    /// confirmation hash, login code or OTP code.
    /// </summary>
    private Task<string> Outbox(string to) => factory.CreateClient().GetStringAsync("/outbox?to=" + to);

    /// <summary>
    /// ThrowsAsync matches the exact exception type, so TFail must equal the SDK's generic
    /// argument, including nullability as used in the phone test.
    /// </summary>
    private static async Task<TFail?> Fails<TFail>(Func<Task> call) =>
        (await Assert.ThrowsAsync<RequestFailedException<TFail>>(call)).Fail;

    /// <summary>
    /// Registers through the inner ManualRegister call, which the later login accepts without an
    /// email confirmation step.
    /// </summary>
    private async Task<(long UserId, string Email, AuthTokenResponse Tokens)> SignIn()
    {
        var email = NewEmail();
        var userId = (await _innerAuth.ManualRegister(new() { Email = email, Password = "pw" })).Value;
        var tokens = await _auth.LoginByEmail(new() { Email = email, Password = "pw" });
        _headers.Headers["Authorization"] = "Bearer " + tokens.AccessToken;
        return (userId, email, tokens);
    }

    [Fact]
    public async Task RegisterByEmailAndConfirm()
    {
        var email = NewEmail();
        Assert.Equal(AuthRegistrationCodeResult.Ok, (await _auth.RegisterByEmail(new() { Email = email })).Result);
        Assert.True(await _auth.EmailRegistrationConfirm(await Outbox(email)));
        // A malformed value such as "a/b" must be rejected with ConfirmationError rather than
        // returning false.
        Assert.Equal(RegisterFail.ConfirmationError, await Fails<RegisterFail>(() => _auth.EmailRegistrationConfirm("a/b")));
    }

    [Fact]
    public async Task LoginByEmail()
    {
        var login = new AuthLoginByEmailModel { Email = NewEmail(), Password = "pw" };
        await _auth.RegisterByEmail(new() { Email = login.Email, Password = "pw" });
        await _auth.EmailRegistrationConfirm(await Outbox(login.Email));
        Assert.NotEmpty((await _auth.LoginByEmail(login)).AccessToken);
        // The same model is reused after a successful login, so only the password differs in the
        // failing call.
        login.Password = "wrong";
        Assert.Equal(AuthFail.UserNotFoundByCredentials, await Fails<AuthFail>(() => _auth.LoginByEmail(login)));
    }

    [Fact]
    public async Task ForgottenPassword()
    {
        var (_, email, _) = await SignIn();
        await _auth.PasswdForgot(new() { Email = email });
        Assert.True(await _auth.PasswdConfirm(new() { Hash = await Outbox(email), Password = "new" }));
        // No assertion is needed: LoginByEmail throws if the reset did not replace "pw" with
        // "new".
        await _auth.LoginByEmail(new() { Email = email, Password = "new" });
    }

    [Fact]
    public async Task RegisterByPhoneAndLoginByCode()
    {
        // NextInt64 returns 0 to 9,999,999,999 with no padding, so a draw of 42 yields the phone
        // "42".
        var phone = $"{Random.Shared.NextInt64(10_000_000_000)}";
        await _auth.RegisterByPhone(new() { Phone = phone });
        Assert.NotEmpty((await _auth.LoginByCode(new() { Phone = phone, Code = await Outbox(phone) })).AccessToken);
        // An empty request fails; its failure body carries the Failed result instead of a bare
        // enum.
        var failed = await Fails<PhoneAuthRegistrationByPhoneResultResponse?>(() => _auth.RegisterByPhone(new()));
        Assert.Equal(AuthRegistrationCodeResult.Failed, failed!.Result);
    }

    [Fact]
    public async Task EmailConfirmationSendResendConfirm()
    {
        var email = NewEmail();
        await _auth.RegisterByEmail(new() { Email = email, Password = "pw" });
        await _auth.EmailConfirmationSend(new() { Email = email });
        Assert.True(await _auth.EmailConfirmationResend(new() { Email = email }));
        Assert.True(await _auth.EmailConfirmation(new() { Email = email, Code = await Outbox(email) }));
        // Login succeeding after the outbox code is accepted shows the confirmation took effect.
        await _auth.LoginByEmail(new() { Email = email, Password = "pw" });
    }

    [Fact]
    public async Task RefreshTokensByBothOverloads()
    {
        var (_, _, tokens) = await SignIn();
        var first = await _auth.RefreshToken(new RefreshTokenTokenRequest
            { Token = tokens.AccessToken, RefreshToken = tokens.RefreshToken });
        // The refresh-only overload consumes first.RefreshToken.
        await _auth.RefreshToken(new RefreshTokenRequest { RefreshToken = first.RefreshToken });
        // Using the same refresh token a second time must fail with InvalidToken, so each refresh
        // token works once.
        Assert.Equal(AuthFail.InvalidToken,
            await Fails<AuthFail>(() => _auth.RefreshToken(new RefreshTokenRequest { RefreshToken = first.RefreshToken })));
    }

    [Fact]
    public async Task EmailOneTimeCodeLogin()
    {
        var (_, email, _) = await SignIn();
        var otp = new EmailOtpAuthClient(factory.CreateClient(), _headers);
        var sent = await otp.SendOtpAsync(new() { Email = email });
        // The token from SendOtpAsync and the code from the outbox must be sent together to log
        // in.
        Assert.NotEmpty((await otp.LoginAsync(new() { Token = sent.Token, Code = await Outbox(email) })).AccessToken);
    }

    [Fact]
    public async Task OwnProfileAndPassword()
    {
        var (userId, email, _) = await SignIn();
        var me = new MeClient(factory.CreateClient(), _headers);
        await me.SetProfile(new() { FirstName = "Ann" });
        // The first argument is passed as 0; the test checks that userId selects the signed-in
        // user's profile.
        var profile = await me.GetProfile(0, userId);
        Assert.Equal(("Ann", email), (profile.FirstName, profile.Email));
        // A wrong old password yields false instead of an exception.
        Assert.False(await me.SetPassword(new() { OldPassword = "wrong", NewPassword = "new" }));
        Assert.True(await me.SetPassword(new() { OldPassword = "pw", NewPassword = "new" }));
    }

    [Fact]
    public async Task CustomersRegisterUpdateFind()
    {
        var email = NewEmail();
        var userId = (await _users.ManualRegister(new() { Email = email, FirstName = "Bo" })).Value;
        var found = await _users.FindUserProfile(email);
        // Update is keyed by the profile Id, which differs from the UserId returned by
        // ManualRegister.
        await _users.Update(new() { Id = found!.Id, LastName = "Lee" });
        // FirstName comes from the snapshot taken before the update, LastName from a fresh lookup
        // after it.
        Assert.Equal((userId, "Bo", "Lee"), (found.UserId, found.FirstName, (await _users.FindUserProfile(email))!.LastName));
        // An unknown email returns null rather than throwing.
        Assert.Null(await _users.FindUserProfile("nobody"));
    }

    [Fact]
    public async Task InnerUsers()
    {
        var inner = new InnerUserClient(factory.CreateClient(), _headers);
        var company = await _accounts.CreateCompany(new() { Name = "Inner" });
        var first = (await _users.ManualRegister(new() { CompanyId = company.Id, Email = NewEmail() })).Value;
        var second = (await _users.ManualRegister(new() { CompanyId = company.Id, Email = NewEmail() })).Value;
        Assert.Equal(2, (await inner.LookupUserProfile([first, second], company.Id)).Length);
        Assert.Equal("Inner", (await inner.GetUserAndCompanyInfo(first, company.Id)).Company.Name);
        // Deletion takes the profile Id, so the profile is fetched first; afterwards the same
        // lookup throws with a UserFail.
        await inner.DeleteAsync((await inner.GetUserProfile(first, company.Id)).Id);
        await Fails<UserFail>(() => inner.GetUserProfile(first, company.Id));
    }

    [Fact]
    public async Task InnerAuth()
    {
        var (userId, email, tokens) = await SignIn();
        // Provider sign-in with the email of an existing user must resolve to that user, as the
        // TokenCheck lines assert.
        var byProvider = await _innerAuth.SignInByProvider(new() { Provider = "p", ProviderKey = "k", Email = email });
        Assert.Equal(userId, (await _innerAuth.TokenCheck(tokens.AccessToken)).User.UserId);
        Assert.Equal(userId, (await _innerAuth.TokenCheck(byProvider.AccessToken)).User.UserId);
    }

    [Fact]
    public async Task Invitations()
    {
        var company = await _accounts.CreateCompany(new() { Name = "Invites" });
        var (user, admin) = (NewEmail(), NewEmail());
        await _accounts.InviteUser(new() { CompanyId = company.Id, Email = user });
        await _accounts.InviteAdminUser(new() { CompanyId = company.Id, Email = admin });
        Assert.True(await _accounts.ConfirmInvite(new() { Hash = await Outbox(user), Password = "pw" }));
        Assert.True(await _accounts.ConfirmInvite(new() { Hash = await Outbox(admin), Password = "pw" }));
        var roles = (await _managerUsers.GetProfiles(company.Id)).Items.Select(p => (p.Email, p.Role));
        // Assert.Equal compares order too: the admin, invited second, is expected before the
        // customer.
        Assert.Equal([(admin, Role.CompanyAdmin), (user, Role.Customer)], roles);
    }

    [Fact]
    public async Task Companies()
    {
        var company = await _accounts.CreateCompany(new() { Name = "Acme" });
        await _accounts.PatchCompany(new() { Id = company.Id, Name = "Acme 2" });
        var profile = await _managerUsers.AddProfile(new() { CompanyId = company.Id, Email = NewEmail() });
        Assert.Equal("Acme 2", (await _accounts.GetCompaniesById(new() { Id = company.Id })).Name);
        Assert.Contains(await _accounts.GetCompanies(new() { UserId = profile.UserId }), c => c.Id == company.Id);
        // The user's profile is removed before the company is deleted.
        await _managerUsers.DeleteProfile(profile.Id, company.Id);
        Assert.True(await _accounts.DeleteCompany(new() { Id = company.Id }));
    }

    [Fact]
    public async Task CompanyUsers()
    {
        var company = await _accounts.CreateCompany(new() { Name = "Users" });
        foreach (var name in new[] { "Cy", "Al", "Bea" })
            await _managerUsers.AddProfile(new() { CompanyId = company.Id, FirstName = name });
        // Sorting Cy, Al, Bea by first name ascending gives Al, Bea, Cy; the expected Al and Bea
        // are the first two of that order.
        var page = await _managerUsers.GetProfiles(company.Id, 2, 1, "FirstName", Order.Asc);
        Assert.Equal(["Al", "Bea"], page.Items.Select(p => p.FirstName));
        // The default listing is taken as putting the most recently added profile first.
        var newest = (await _managerUsers.GetProfiles(company.Id)).Items[0];
        await _managerUsers.SetProfile(new() { Id = newest.Id, CompanyId = company.Id, Role = Role.CompanyAdmin });
        Assert.Equal(Role.CompanyAdmin, (await _managerUsers.GetProfile(newest.Id, company.Id)).Role);
        Assert.True(await _managerUsers.DeleteProfile(newest.Id, company.Id));
        // Page numbers start at 1, so page 0 is rejected with BadPage.
        Assert.Equal(UserFail.BadPage, await Fails<UserFail>(() => _managerUsers.GetProfiles(company.Id, page: 0)));
    }
}
