// Stand-in for the account server: one in-memory ASP.NET Core app answering every route the SDK calls.
using Server.Account.SDK.Enums;
using Server.Account.SDK.Models;
using Server.Account.SDK.Models.Auth;
using Server.Account.SDK.Models.Company;
using Server.Account.SDK.Models.FailResponses;
using Server.Account.SDK.Models.Me;
using Server.Account.SDK.Models.User;
using Server.Account.SDK.Models.User.UserAndCompanyInfo;
using static Microsoft.AspNetCore.Http.Results;

var app = WebApplication.Create(args);
var accounts = new List<Account>();
var profiles = new List<UserProfileModel>();
var companies = new Dictionary<long, CompanyResponse>();
var tokens = new Dictionary<string, long>(); // access token -> user id
var refreshTokens = new Dictionary<string, string>(); // refresh token -> access token
var secrets = new Dictionary<string, string>(); // kind + stamp, hash or code sent -> the address it confirms
var invites = new Dictionary<string, (long CompanyId, string Email, Role Role)>();
var providers = new Dictionary<string, long>();
var outbox = new Dictionary<string, string>(); // address -> last stamp, code, hash or invite sent there
long nextId = 0;
var gate = new SemaphoreSlim(1);
app.Use(async (context, next) =>
{
    await gate.WaitAsync();
    try { await next(); } finally { gate.Release(); }
});

string NewSecret() => Guid.NewGuid().ToString("N");
string NewCode() => Random.Shared.Next(100000, 1000000).ToString();
void Send(string kind, string to, string secret) { secrets[kind + secret] = to; outbox[to] = secret; }
string? Take(string key) => secrets.Remove(key, out var to) ? to : null;
Account? FindAccount(string? email, string? phone = null) =>
    accounts.Find(a => (email != null && a.Email == email) || (phone != null && a.Phone == phone));
UserProfileModel? ProfileOf(long? userId, long companyId) =>
    profiles.Find(p => p.UserId == userId && p.CompanyId == companyId);
long? Caller(HttpContext context) =>
    tokens.TryGetValue(context.Request.Headers.Authorization.ToString().Replace("Bearer ", ""), out var id) ? id : null;

UserProfileModel AddProfile(UserProfileModel profile, string? password = null, bool confirmed = true)
{
    var account = FindAccount(profile.Email, profile.Cell);
    if (account == null)
        accounts.Add(account = new Account
            { Id = ++nextId, Email = profile.Email, Phone = profile.Cell, Password = password, Confirmed = confirmed });
    profile.Id = ++nextId;
    profile.UserId = account.Id;
    profiles.Add(profile);
    return profile;
}

UserProfileModel Update(UserProfileModel p, string? email, string? cell, string? first, string? last, Gender? gender)
{
    p.Email = email ?? p.Email;
    p.Cell = cell ?? p.Cell;
    p.FirstName = first ?? p.FirstName;
    p.LastName = last ?? p.LastName;
    p.Gender = gender ?? p.Gender;
    return p;
}

AuthTokenResponse Issue(long userId)
{
    var pair = new PhoneAuthTokenResponse { AccessToken = NewSecret(), RefreshToken = NewSecret() };
    tokens[pair.AccessToken] = userId;
    refreshTokens[pair.RefreshToken] = pair.AccessToken;
    return pair;
}

IResult Refresh(string refreshToken, string? accessToken) =>
    refreshTokens.TryGetValue(refreshToken, out var old) && (accessToken ?? old) == old
        && refreshTokens.Remove(refreshToken) && tokens.Remove(old, out var userId)
        ? Ok(Issue(userId))
        : BadRequest(AuthFail.InvalidToken);

bool SendConfirmation(string email)
{
    if (FindAccount(email) == null) return false;
    Send("mail" + email, email, NewCode());
    return true;
}

IResult Invite(long companyId, string email, Role role)
{
    if (!companies.ContainsKey(companyId)) return BadRequest(InviteFail.DataError);
    var hash = NewSecret();
    invites[hash] = (companyId, email, role);
    outbox[email] = hash;
    return Ok(true);
}

app.MapGet("/outbox", (string to) => outbox.GetValueOrDefault(to, ""));

app.MapPost("/Auth/register/byEmail", (AuthRegistrationByEmailModel m) =>
{
    if (FindAccount(m.Email) != null) return new AuthRegistrationByEmailResultModel();
    AddProfile(new UserProfileModel { Email = m.Email, Role = Role.Customer }, m.Password, false);
    Send("stamp", m.Email, NewSecret());
    return new AuthRegistrationByEmailResultModel { Result = AuthRegistrationCodeResult.Ok };
});
app.MapPut("/Auth/register/byEmail/{stamp}", (string stamp) => Take("stamp" + stamp) is { } email
    ? Ok(FindAccount(email)!.Confirmed = true)
    : BadRequest(RegisterFail.ConfirmationError));
app.MapPost("/Auth/login/byEmail", (AuthLoginByEmailModel m) =>
    accounts.Find(a => a.Email == m.Email && a.Password == m.Password) is not { } account
        ? BadRequest(AuthFail.UserNotFoundByCredentials)
        : account.Confirmed ? Ok(Issue(account.Id)) : BadRequest(AuthFail.EmailNotConfirmed));
app.MapPost("/Auth/passwd/forgot", (AuthPasswdForgotModel m) =>
{
    if (FindAccount(m.Email) == null) return BadRequest(PasswordFail.WrongEmail);
    Send("hash", m.Email, NewSecret());
    return Ok(true);
});
app.MapPost("/Auth/passwd/confirm", (AuthPasswdConfirmModel m) => Take("hash" + m.Hash) is { } email
    ? Ok((FindAccount(email)!.Password = m.Password) != null)
    : BadRequest(PasswordFail.HashExpired));
app.MapPost("/Auth/register/byPhone", (AuthRegistrationByPhoneModel m) =>
{
    if (string.IsNullOrEmpty(m.Phone)) return BadRequest(new PhoneAuthRegistrationByPhoneResultResponse());
    if (FindAccount(null, m.Phone) == null) AddProfile(new UserProfileModel { Cell = m.Phone, Role = Role.Customer }, null, false);
    Send("phone" + m.Phone, m.Phone, NewCode());
    return Ok(new PhoneAuthRegistrationByPhoneResultResponse { Result = AuthRegistrationCodeResult.Ok });
});
app.MapPut("/Auth/login/byCode", (AuthLoginByCodeModel m) => Take("phone" + m.Phone + m.Code) is { } phone
    ? Ok(Issue(FindAccount(null, phone)!.Id))
    : BadRequest(AuthFail.UserNotFoundByCredentials));
app.MapPut("/Auth/sendEmailConfirmation", (AuthEmailConfirmationSendModel m) => SendConfirmation(m.Email)
    ? Ok(new AuthEmailConfirmationResultModel { Result = AuthRegistrationCodeResult.Ok })
    : BadRequest(new AuthEmailConfirmationResultModel { Fail = ConfirmEmailFail.EmailNotFound }));
app.MapPut("/Auth/resendEmailConfirmation", (AuthEmailConfirmationResendModel m) =>
    SendConfirmation(m.Email) ? Ok(true) : BadRequest(ConfirmEmailFail.EmailNotFound));
app.MapPut("/Auth/confirmEmailOtp", (AuthEmailConfirmationModel m) => Take("mail" + m.Email + m.Code) is { } email
    ? Ok(FindAccount(email)!.Confirmed = true)
    : BadRequest(ConfirmEmailFail.WrongCode));
app.MapPost("/Auth/refreshToken", (RefreshTokenTokenRequest m) => Refresh(m.RefreshToken, m.Token));
app.MapPost("/Auth/refreshAuthToken", (RefreshTokenRequest m) => Refresh(m.RefreshToken, null));
app.MapPost("/Auth/sendOtp", (SendOtpRequest m) =>
{
    if (FindAccount(m.Email) == null) return BadRequest(ConfirmEmailFail.EmailNotFound);
    var token = NewSecret();
    Send("otp" + token, m.Email, NewCode());
    return Ok(new OtpTokenResponse { Token = token });
});
app.MapPost("/Auth/login/byOtp", (LoginByOtpRequest m) => Take("otp" + m.Token + m.Code) is { } email
    ? Ok(Issue(FindAccount(email)!.Id))
    : BadRequest(ConfirmEmailFail.WrongCode));

app.MapGet("/Me", (long companyId, HttpContext c) =>
    ProfileOf(Caller(c), companyId) is { } p
        ? Ok(p)
        : BadRequest(MeFail.UserProfileByUserNotFound));
app.MapPatch("/Me", (MeProfileUpdateModel m, HttpContext c) =>
    ProfileOf(Caller(c), m.CompanyId) is { } p
        ? Ok(Update(p, m.Email, m.Cell, m.FirstName, m.LastName, m.Gender))
        : BadRequest(MeFail.UserProfileByUserNotFound));
app.MapPatch("/Me/Passwd", (MePasswdModel m, HttpContext c) =>
{
    if (accounts.Find(a => a.Id == Caller(c)) is not { } account) return BadRequest(MeFail.UserByIdNotFound);
    if (account.Password != m.OldPassword) return Ok(false);
    account.Password = m.NewPassword;
    return Ok(true);
});

app.MapPost("/Users", (ManualRegisterCustomerRequest m) => new SimpleObject<long>
{
    Value = AddProfile(new UserProfileModel
    {
        CompanyId = m.CompanyId, Email = m.Email, Cell = m.Cell, FirstName = m.FirstName, LastName = m.LastName,
        Role = Role.Customer
    }).UserId
});
app.MapPatch("/Users", (ProfileUpdateRequest m) => profiles.Find(p => p.Id == m.Id) is { } p
    ? Ok(Update(p, m.Email, m.Cell, m.FirstName, m.LastName, m.Gender))
    : BadRequest(UserFail.ProfileNotFound));
app.MapGet("/Users", (string login) => profiles.Find(p => p.Email == login || p.Cell == login));

app.MapGet("/inner/user/GetUserProfile", (long userId, long companyId) =>
    ProfileOf(userId, companyId) is { } p
        ? Ok(p)
        : BadRequest(UserFail.MatchingProfileAndCompanyNotFound));
app.MapGet("/inner/user/LookupUserProfile", (long[] userIds, long companyId) =>
    profiles.Where(p => userIds.Contains(p.UserId) && p.CompanyId == companyId).ToArray());
app.MapGet("/inner/user/GetUserAndCompanyInfo", (long userId, long companyId) =>
    ProfileOf(userId, companyId) is { } p
        ? Ok(new UserAndCompanyInfoModel { User = p, Company = companies.GetValueOrDefault(companyId) ?? new() })
        : BadRequest("No such profile"));
app.MapDelete("/inner/user", (long userProfileId) =>
    profiles.RemoveAll(p => p.Id == userProfileId) > 0 ? Ok() : BadRequest(UserFail.ProfileNotFound));

app.MapGet("/inner/auth/TokenCheck", (string token) =>
    tokens.TryGetValue(token, out var userId) && profiles.Find(p => p.UserId == userId) is { } p
        ? Ok(new AuthTokenCheckModel
            { User = new() { UserId = userId, CompanyId = p.CompanyId, Email = p.Email, Role = p.Role } })
        : BadRequest(AuthFail.InvalidToken));
app.MapPost("/inner/auth/ManualRegister", (ManualRegisterRequest m) => new SimpleObject<long>
{
    Value = AddProfile(new UserProfileModel { CompanyId = m.CompanyId, Email = m.Email, Cell = m.Cell, Role = m.Role },
        m.Password).UserId
});
app.MapPost("/inner/auth/SignInByProvider", (SignInByProviderRequest m) =>
{
    var key = m.Provider + ":" + m.ProviderKey;
    if (!providers.TryGetValue(key, out var userId))
        providers[key] = userId = FindAccount(m.Email)?.Id
            ?? AddProfile(new UserProfileModel { Email = m.Email, Role = Role.Customer }).UserId;
    return Issue(userId);
});

app.MapPost("/manager/invite", (InviteUserRequestModel m) => Invite(m.CompanyId, m.Email, Role.Customer));
app.MapPost("/manager/invite/admin", (InviteAdminUserRequestModel m) =>
    Invite(m.CompanyId, m.Email, Role.CompanyAdmin));
app.MapPut("/manager/invite/confirm", (ConfirmInviteRequestModel m) =>
{
    if (!invites.Remove(m.Hash, out var invite)) return BadRequest(InviteFail.InviteExpired);
    AddProfile(new UserProfileModel { CompanyId = invite.CompanyId, Email = invite.Email, Role = invite.Role },
        m.Password);
    return Ok(true);
});

app.MapGet("/manager/companies", (long userId) =>
    companies.Values.Where(c => profiles.Exists(p => p.UserId == userId && p.CompanyId == c.Id)).ToList());
app.MapGet("/manager/company", (long id) =>
    companies.TryGetValue(id, out var company) ? Ok(company) : BadRequest(CompanyFail.DataError));
app.MapPost("/manager/company", (CreateCompanyRequest m) =>
{
    if (string.IsNullOrWhiteSpace(m.Name)) return BadRequest(CompanyFail.InvalidCompanyName);
    var company = new CompanyResponse { Id = ++nextId, Name = m.Name };
    companies[company.Id] = company;
    return Ok(company);
});
app.MapPatch("/manager/company", (PatchCompanyRequest m) =>
{
    if (string.IsNullOrWhiteSpace(m.Name)) return BadRequest(CompanyFail.InvalidCompanyName);
    if (!companies.TryGetValue(m.Id, out var company)) return BadRequest(CompanyFail.DataError);
    company.Name = m.Name;
    return Ok(company);
});
app.MapDelete("/manager/company", (long id) =>
    profiles.Exists(p => p.CompanyId == id) ? BadRequest(CompanyFail.CompanyNotEmpty)
    : companies.Remove(id) ? Ok(true) : BadRequest(CompanyFail.DataError));

app.MapGet("/manager/user", (long id, long companyId) =>
    profiles.Find(p => p.Id == id && p.CompanyId == companyId) is { } p ? Ok(p) : BadRequest(UserFail.ProfileNotFound));
app.MapDelete("/manager/user", (long id, long companyId) =>
    profiles.RemoveAll(p => p.Id == id && p.CompanyId == companyId) > 0
        ? Ok(true)
        : BadRequest(UserFail.ProfileNotFound));
app.MapGet("/manager/users", (long companyId, int pageSize, int page, string orderBy, Order order) =>
{
    if (page < 1) return BadRequest(UserFail.BadPage);
    if (pageSize < 1) return BadRequest(UserFail.BadPageSize);
    var property = typeof(UserProfileModel).GetProperty(orderBy);
    var inCompany = profiles.Where(p => p.CompanyId == companyId).ToList();
    var sorted = order == Order.Desc
        ? inCompany.OrderByDescending(p => property?.GetValue(p))
        : inCompany.OrderBy(p => property?.GetValue(p));
    return Ok(new UserProfilesPagingModel
        { Items = sorted.Skip((page - 1) * pageSize).Take(pageSize).ToArray(), Total = inCompany.Count });
});
app.MapPatch("/manager/user", (UserProfileUpdateModel m) =>
{
    if (profiles.Find(p => p.Id == m.Id && p.CompanyId == m.CompanyId) is not { } p)
        return BadRequest(UserFail.ProfileNotFound);
    p.Role = m.Role ?? p.Role;
    return Ok(Update(p, m.Email, m.Cell, m.FirstName, m.LastName, m.Gender));
});
app.MapPost("/manager/user", (UserProfileAddModel m) => AddProfile(new UserProfileModel
{
    CompanyId = m.CompanyId, Email = m.Email, Cell = m.Cell, FirstName = m.FirstName, LastName = m.LastName,
    Gender = m.Gender, Role = m.Role
}));

app.Run();

class Account
{
    public long Id;
    public string? Email, Phone, Password;
    public bool Confirmed;
}
