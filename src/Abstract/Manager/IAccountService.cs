/*
 * Holds two manager contracts in one file: IAuthService invites users and admins and confirms
 * invites, and ICompanyService lists, reads, creates, patches and deletes companies.
 */
namespace Server.Account.SDK.Abstract.Manager;

using Server.Account.SDK.Models.Auth;
using Server.Account.SDK.Models.Company;
using System.Collections.Generic;
using System.Threading.Tasks;

public interface IAuthService
{
    Task<bool?> InviteUser(InviteUserRequestModel model);
    Task<bool?> InviteAdminUser(InviteAdminUserRequestModel model);
    Task<bool?> ConfirmInvite(ConfirmInviteRequestModel model);
}

public interface ICompanyService
{
    /// <summary>
    /// Keyed by TokenData instead of an id, while the other company members take a request model.
    /// </summary>
    Task<List<CompanyResponse>> GetCompanies(TokenData tokenData);
    Task<CompanyResponse> GetCompaniesById(CompanyRequest model);
    Task<bool?> DeleteCompany(CompanyRequest model);
    Task<CompanyResponse> CreateCompany(CreateCompanyRequest model);
    Task<CompanyResponse> PatchCompany(PatchCompanyRequest model);
}
