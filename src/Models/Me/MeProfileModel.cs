/*
 * Adds nothing to UserProfileModel; it carries the same profile fields under another name.
 */
namespace Server.Account.SDK.Models.Me;

using Server.Account.SDK.Models.User;

public class MeProfileModel : UserProfileModel;
