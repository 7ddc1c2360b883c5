/*
 * Cache contract for checking whether a key exists and storing an object for a number of seconds.
 */
namespace ObbeVik.Infrastructure
{
    public interface ICache
    {
        bool Exists(string key);

        void Set(string key, object obj, int seconds);


    }
}
