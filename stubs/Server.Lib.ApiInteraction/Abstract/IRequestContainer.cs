// Stand-in for Server.Lib.ApiInteraction: the headers sent with every request.
namespace Server.Lib.ApiInteraction.Abstract;

public interface IRequestContainer
{
    IDictionary<string, string> Headers { get; }
}
