using System;
using System.Web;

namespace CyleRio.Cache
{
    /// <summary>
    /// Keeps what a cache loads for the length of one request, so that every request sees the data
    /// as it stands; outside a request each read loads anew.
    /// </summary>
    internal static class RequestCache
    {
        public static T Get<T>(string key, Func<T> load)
        {
            HttpContext context = HttpContext.Current;
            if (context == null)
                return load();
            key = typeof(RequestCache).FullName + key;
            if (!context.Items.Contains(key))
                context.Items[key] = load();
            return (T)context.Items[key];
        }
    }
}
