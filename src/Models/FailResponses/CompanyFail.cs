/*
 * Company failure reasons numbered from 0 in order, with Unknow as the default 0 and
 * LastRoleForCurrentUser as 4.
 */
namespace Server.Account.SDK.Models.FailResponses;

public enum CompanyFail
{
    Unknow,
    DataError,
    CompanyNotEmpty,
    InvalidCompanyName,
    LastRoleForCurrentUser
}
