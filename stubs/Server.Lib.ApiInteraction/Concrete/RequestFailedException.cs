// Stand-in for Server.Lib.ApiInteraction: a non-2xx answer, decoded as the failure type.
namespace Server.Lib.ApiInteraction.Concrete;

using System.Net;

public class RequestFailedException<TFail>(HttpStatusCode statusCode, TFail? fail)
    : Exception($"Request failed with {(int)statusCode}: {fail}")
{
    public HttpStatusCode StatusCode { get; } = statusCode;
    public TFail? Fail { get; } = fail;
}
