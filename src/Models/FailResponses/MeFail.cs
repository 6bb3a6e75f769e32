/*
 * Failures for the current-user endpoints, numbered from 0; the blank lines only group entries, so
 * EmailIsExists is 8 and PhoneIsExists is 9.
 */
namespace Server.Account.SDK.Models.FailResponses;

public enum MeFail
{
    Unknown,
    
    UserByIdNotFound,
    CompanyByIdNotFound,
    UserProfileByUserNotFound,
    UserRolesByProfileNotFound,
    UserProfileByIdNotFound,
    UserProfileEmailInvalid,
    UserProfileCellInvalid,
    
    EmailIsExists,
    PhoneIsExists
}
