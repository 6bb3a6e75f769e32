/*
 * Creates the company before registering anyone because the registration needs its Id. It puts a
 * Guid in format N (32 hex digits, no dashes) into the email, so each run asks for an address not
 * used before. Both clients get the same RequestContainer, and their using declarations dispose
 * them when the program ends.
 */
#:project ../src/Server.Account.SDK.csproj
#:property PublishAot=false
// Registers a customer, finds it by login, creates a company and lists it, against the server at the given URL.
using Server.Account.SDK.Concrete.Common;
using Server.Account.SDK.Concrete.Manager;
using Server.Lib.ApiInteraction.Concrete;

var host = args.Length > 0 ? args[0] : "http://127.0.0.1:5080";
var headers = new RequestContainer();
using var accounts = new AccountClient(host, headers);
using var users = new UserService(host, headers);

var company = await accounts.CreateCompany(new() { Name = "Example Ltd" });
Console.WriteLine($"Created company {company.Id}: {company.Name}");
var email = $"ann.{Guid.NewGuid():N}@example.test";
var userId = (await users.ManualRegister(new() { CompanyId = company.Id, Email = email, FirstName = "Ann" })).Value;
Console.WriteLine($"Registered customer {userId}: {email}");
var profile = await users.FindUserProfile(email);
// The ?. reads print blanks instead of throwing when no profile is found for the login.
Console.WriteLine($"Found by login: profile {profile?.Id} of user {profile?.UserId}, {profile?.FirstName}");
foreach (var listed in await accounts.GetCompanies(new() { UserId = userId }))
    Console.WriteLine($"Companies of user {userId}: {listed.Id} {listed.Name}");
