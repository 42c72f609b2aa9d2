using System;
using System.Collections.Generic;
using System.Data;
using System.Web;
using Grove.ORM;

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

        /// <summary>
        /// The rows of the current site in a model's table, in that order.
        /// </summary>
        public static List<T> SiteRows<T>(string order) where T : Entitybase<T>, new()
        {
            return Get(typeof(T).Name, () =>
            {
                int count;
                return new T().GetList(0, 0, out count, "SiteId = " + SqlMarker.Create(DbType.Int32, CompanyCache.Instance.CurrentSiteId), order);
            });
        }
    }
}
