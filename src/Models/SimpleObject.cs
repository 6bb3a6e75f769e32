/*
 * Generic wrapper holding one Value, which starts as default(T), so null for reference types.
 */
namespace Server.Account.SDK.Models;

public class SimpleObject<T>
{
    public T Value { get; set; } = default!;
}
