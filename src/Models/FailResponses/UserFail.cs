/*
 * User failures numbered from 0, where the default is Empty rather than an unknown reason, and
 * NotReliablePassword is 11.
 */
namespace Server.Account.SDK.Models.FailResponses;

public enum UserFail
{
    Empty,
    UserNotFound,
    ProfileNotFound,
    CompanyNotFound,
    MatchingProfileAndCompanyNotFound,
    BadUserId,
    BadProfileId,
    BadCompanyId,
    BadPassword,
    BadPage,
    BadPageSize,
    NotReliablePassword
}
