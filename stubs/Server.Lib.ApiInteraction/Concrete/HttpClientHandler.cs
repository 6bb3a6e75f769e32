// Stand-in for Server.Lib.ApiInteraction: a handler that keeps the host the client talks to.
namespace Server.Lib.ApiInteraction.Concrete;

public class HttpClientHandler(string host) : System.Net.Http.HttpClientHandler
{
    public string Host { get; } = host;
}
