/*
 * Routes serialization through the settable Instanse, which defaults to a private wrapper around
 * Newtonsoft's JsonConvert with its default settings; assigning another IJson changes it for every
 * later call.
 */
using Newtonsoft.Json;

namespace ObbeVik.Infrastructure
{
    /// <summary>
    /// 全局的序列化实现，宿主可替换成自己的 IJson
    /// </summary>
    public static class JsonHelper
    {
        public static IJson Instanse { get; set; } = new NewtonsoftJson();

        private class NewtonsoftJson : IJson
        {
            public string Serialize(object obj)
            {
                return JsonConvert.SerializeObject(obj);
            }

            public T Deserialize<T>(string text)
            {
                return JsonConvert.DeserializeObject<T>(text);
            }
        }
    }
}
