/*
 * Sends each invitation and company operation as a single RequestAsync call over one
 * IHttpApiClient. The constructor builds that client from a host string or from a given
 * HttpClient, and Dispose releases it. Invite calls report failures as InviteFail and company
 * calls as CompanyFail. The four company operations share the path /manager/company and differ
 * only by HTTP method: none given for reading, then Delete, Post and Patch.
 */
using JetBrains.Annotations;

namespace Server.Account.SDK.Concrete.Manager;

using Server.Account.SDK.Abstract.Manager;
using Server.Account.SDK.Models.Auth;
using Server.Account.SDK.Models.FailResponses;
using Server.Account.SDK.Models.Company;
using Server.Lib.ApiInteraction.Abstract;
using Server.Lib.ApiInteraction.Concrete;
using System.Collections.Generic;
using System.Threading.Tasks;

/// <summary>
/// Both manager services of IAccountService.cs: invitations and companies.
/// </summary>
[PublicAPI]
public class AccountClient : IAuthService, ICompanyService, IDisposable
{
    private readonly IHttpApiClient _commonHttpClient;

    public AccountClient(string host, IRequestContainer requestContainer)
    {
        _commonHttpClient = new RestApiClient(new HttpClientHandler(host), requestContainer);
    }

    public AccountClient(HttpClient httpClient, IRequestContainer requestContainer)
    {
        _commonHttpClient = new RestApiClient(httpClient, requestContainer);
    }

    public Task<bool?> InviteUser(InviteUserRequestModel model)
    {
        return _commonHttpClient.RequestAsync<bool?, InviteFail>("/manager/invite", model, HttpMethod.Post);
    }

    public Task<bool?> InviteAdminUser(InviteAdminUserRequestModel model)
    {
        return _commonHttpClient.RequestAsync<bool?, InviteFail>("/manager/invite/admin", model, HttpMethod.Post);
    }

    /// <summary>
    /// Confirmation is the only invite call sent with PUT; its model carries the invitation's Hash
    /// and a Password.
    /// </summary>
    public Task<bool?> ConfirmInvite(ConfirmInviteRequestModel model)
    {
        return _commonHttpClient.RequestAsync<bool?, InviteFail>("/manager/invite/confirm", model, HttpMethod.Put);
    }

    /// <summary>
    /// TokenData carries nothing but a UserId, so the companies come back chosen by that id, as a
    /// list rather than one company.
    /// </summary>
    public Task<List<CompanyResponse>> GetCompanies(TokenData tokenData)
    {
        return _commonHttpClient.RequestAsync<List<CompanyResponse>, CompanyFail>("/manager/companies", tokenData);
    }

    /// <summary>
    /// Despite the plural name, this returns a single CompanyResponse for the Id in the model.
    /// </summary>
    public Task<CompanyResponse> GetCompaniesById(CompanyRequest model)
    {
        return _commonHttpClient.RequestAsync<CompanyResponse, CompanyFail>("/manager/company", model);
    }

    public Task<bool?> DeleteCompany(CompanyRequest model)
    {
        return _commonHttpClient.RequestAsync<bool?, CompanyFail>("/manager/company", model, HttpMethod.Delete);
    }

    public Task<CompanyResponse> CreateCompany(CreateCompanyRequest model)
    {
        return _commonHttpClient.RequestAsync<CompanyResponse, CompanyFail>("/manager/company", model, HttpMethod.Post);
    }

    public Task<CompanyResponse> PatchCompany(PatchCompanyRequest model)
    {
        return _commonHttpClient.RequestAsync<CompanyResponse, CompanyFail>(
            "/manager/company",
            model,
            HttpMethod.Patch);
    }

    public void Dispose()
    {
        _commonHttpClient.Dispose();
        GC.SuppressFinalize(this);
    }
}
