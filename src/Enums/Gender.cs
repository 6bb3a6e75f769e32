/*
 * Gender values; Unknown is 0, so an unset or default value reads as Unknown.
 */
namespace Server.Account.SDK.Enums;

public enum Gender
{
    Unknown = 0,
    Male = 1,
    Female = 2
}
