// Stand-in for Server.Lib.ApiInteraction: the headers a caller hands to the clients.
namespace Server.Lib.ApiInteraction.Concrete;

using Server.Lib.ApiInteraction.Abstract;

public class RequestContainer : IRequestContainer
{
    public IDictionary<string, string> Headers { get; set; } = new Dictionary<string, string>();
}
