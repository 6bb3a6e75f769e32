// Stand-in for Server.Lib.ApiInteraction: JSON requests over HttpClient with System.Text.Json.
namespace Server.Lib.ApiInteraction.Concrete;

using System.Collections;
using System.Globalization;
using System.Net.Http.Json;
using System.Text.Json;
using Server.Lib.ApiInteraction.Abstract;

public class RestApiClient : IHttpApiClient
{
    private static readonly JsonSerializerOptions Json = new(JsonSerializerDefaults.Web);
    private readonly HttpClient _httpClient;
    private readonly IRequestContainer _requestContainer;

    public RestApiClient(HttpClientHandler handler, IRequestContainer requestContainer)
        : this(new HttpClient(handler) { BaseAddress = new Uri(handler.Host) }, requestContainer)
    {
    }

    public RestApiClient(HttpClient httpClient, IRequestContainer requestContainer)
    {
        _httpClient = httpClient;
        _requestContainer = requestContainer;
    }

    public Task<TResult> RequestAsync<TResult>(string path, object? body, HttpMethod? method = null)
        => RequestAsync<TResult, object>(path, body, method);

    public async Task<TResult> RequestAsync<TResult, TFail>(string path, object? body, HttpMethod? method = null)
    {
        method ??= HttpMethod.Get;
        var inQuery = method == HttpMethod.Get || method == HttpMethod.Delete;
        using var request = new HttpRequestMessage(method, inQuery ? path + QueryString(body) : path);
        if (!inQuery && body != null)
            request.Content = JsonContent.Create(body, body.GetType(), options: Json);
        foreach (var header in _requestContainer.Headers)
            request.Headers.TryAddWithoutValidation(header.Key, header.Value);

        using var response = await _httpClient.SendAsync(request);
        var text = await response.Content.ReadAsStringAsync();
        if (!response.IsSuccessStatusCode)
            throw new RequestFailedException<TFail>(response.StatusCode, Decode<TFail>(text));
        return text.Length == 0 ? default! : JsonSerializer.Deserialize<TResult>(text, Json)!;
    }

    public void Dispose()
    {
        _httpClient.Dispose();
        GC.SuppressFinalize(this);
    }

    private static T? Decode<T>(string text)
    {
        try
        {
            return JsonSerializer.Deserialize<T>(text, Json);
        }
        catch (JsonException)
        {
            return default;
        }
    }

    private static string QueryString(object? body)
    {
        var pairs = new List<string>();
        foreach (var property in body?.GetType().GetProperties() ?? [])
        {
            var value = property.GetValue(body);
            var values = value is IEnumerable list and not string ? list.Cast<object?>() : [value];
            var key = Json.PropertyNamingPolicy!.ConvertName(property.Name);
            pairs.AddRange(values.Where(v => v != null).Select(v =>
                key + "=" + Uri.EscapeDataString(Convert.ToString(v, CultureInfo.InvariantCulture)!)));
        }

        return pairs.Count == 0 ? "" : "?" + string.Join("&", pairs);
    }
}
