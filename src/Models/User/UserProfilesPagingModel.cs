/*
 * Page of profiles: Items starts as an empty array, with an int Total.
 */
namespace Server.Account.SDK.Models.User;

public class UserProfilesPagingModel
{
    public UserProfileModel[] Items { get; set; } = [];
    public int Total { get; set; }
}
