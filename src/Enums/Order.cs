/*
 * Sort direction in which the default value 0 means Undefined rather than either order.
 */
namespace Server.Account.SDK.Enums;

public enum Order
{
    Undefined = 0,
    Asc = 1,
    Desc = 2
}
