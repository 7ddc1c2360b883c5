/*
 * JSON contract for turning objects into text and text back into typed objects.
 */
namespace ObbeVik.Infrastructure
{
    public interface IJson
    {
        string Serialize(object obj);

        T Deserialize<T>(string text);
    }

}
