// Stand-in for Server.Lib.ApiInteraction: one request to the host; no method given means GET.
namespace Server.Lib.ApiInteraction.Abstract;

public interface IHttpApiClient : IDisposable
{
    Task<TResult> RequestAsync<TResult, TFail>(string path, object? body, HttpMethod? method = null);
    Task<TResult> RequestAsync<TResult>(string path, object? body, HttpMethod? method = null);
}
