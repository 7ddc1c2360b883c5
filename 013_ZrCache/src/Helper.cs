/*
 * Wraps MemoryCache.Default so callers read, write and remove entries under a key made of a Domain
 * name followed by their own string, with the overloads that take no domain fixed to Domain.All.
 * Get<T> is a read-through lookup: on a miss it calls the supplied delegate, stores a non-null
 * result with a sliding or absolute expiry built by createPolicy, and returns it. Set always uses
 * an absolute expiry counted in seconds from now, while Exists, Get and Remove only look up or
 * drop the composed key.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Caching;

namespace ZrCache
{
    public static class Helper
    {
        public static bool Exists(string key)
        {
            return MemoryCache.Default[string.Format("{0}{1}", Domain.All.ToString(), key)] != null;
        }

        public static object Get(string key)
        {
            return MemoryCache.Default[string.Format("{0}{1}", Domain.All.ToString(), key)];
        }

        /// <summary>
        /// Defaults to 86400 seconds, which is a day, rather than the 1800 seconds of the domain
        /// overload it calls, so entries stored this way live longer unless a timeout is passed.
        /// </summary>
        public static void Set(string key, object obj, int timeout = 86400)
        {
            Set(Domain.All, key, obj, timeout);
        }

        public static bool Exists(Domain domain, string key)
        {
            return MemoryCache.Default[string.Format("{0}{1}", domain.ToString(), key)] != null;
        }

        public static T Get<T>(Domain domain, string key, Func<T> cachePopulate, TimeSpan? timeout = null, DateTime? absoluteExpiration = null)
        {
            if (string.IsNullOrEmpty(key)) return default(T);
            // With neither expiry given, the application timeout is read as whole seconds, so a
            // value of 600 gives a ten-minute sliding expiry.
            if (timeout == null && absoluteExpiration == null) timeout = new TimeSpan(0, 0, ZrApplicationMap.ApplicationData.CacheTimeOut);
            if (Helper.Exists(domain, key))
            {
                // The cast throws if the stored object is not a T, for example when another caller
                // used the same domain and key for a different type.
                return (T)MemoryCache.Default[string.Format("{0}{1}", domain.ToString(), key)];
            }
            else
            {
                if (cachePopulate == null) throw new ArgumentNullException("没有缓存获取的方法");
                T cacheEntry = cachePopulate();
                // A null result is not stored, so the delegate runs again on the next call for
                // this key.
                if (cacheEntry == null)
                {
                    return default(T);
                }

                MemoryCache.Default.Set(string.Format("{0}{1}", domain.ToString(), key), cacheEntry, createPolicy(timeout, absoluteExpiration));
                return cacheEntry;
            }
        }
        /// <summary>
        /// ObjectCache是抽象类，MemoryCache继承ObjectCache
        /// 可以用CacheItemPolicy将过期时间封装起来
        /// </summary>
        private static CacheItemPolicy createPolicy(TimeSpan? timeout, DateTime? absoluteExpiration)
        {
            CacheItemPolicy policy = new CacheItemPolicy();

            // An absolute expiry wins when both are given, and the sliding one is then ignored.
            if (absoluteExpiration.HasValue)
            {
                policy.AbsoluteExpiration = absoluteExpiration.Value;
            }
            else if (timeout.HasValue)
            {
                // Sliding expiry restarts on every read, so an entry stays as long as it keeps
                // being read within the window.
                policy.SlidingExpiration = timeout.Value;
            }
            //缓存删除的优先级，判断内存不足的时候删除。
            policy.Priority = CacheItemPriority.Default;

            return policy;
        }

        public static object Get(Domain domain, string key)
        {
            return MemoryCache.Default[string.Format("{0}{1}", domain.ToString(), key)];
        }

        public static void Set(Domain domain, string key, object obj, int timeout = 1800)
        {
            // Null is skipped because MemoryCache cannot hold a null value, and any entry already
            // under this key stays.
            if (obj == null) return;
            ObjectCache cache = MemoryCache.Default;
            CacheItemPolicy policy = new CacheItemPolicy
            {
                AbsoluteExpiration = DateTime.Now.AddSeconds(timeout)
            };
            cache.Set(string.Format("{0}{1}", domain.ToString(), key), obj, policy);
        }

        public static void Remove(Domain domain, string key)
        {
            ObjectCache cache = MemoryCache.Default;
            // Removing a key that is not present does nothing.
            cache.Remove(string.Format("{0}{1}", domain.ToString(), key));
        }

        public static void RemoveAll()
        {
            MemoryCache cache = MemoryCache.Default;
            // ToList takes a snapshot before removing, and the removal covers every entry in
            // MemoryCache.Default, including ones not stored through this class.
            cache.ToList().ForEach(a => cache.Remove(a.Key));
        }
    }
}
