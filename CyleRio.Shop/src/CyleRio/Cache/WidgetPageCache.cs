/*
 * Gives the current site's WebPageModel rows, fetched on every CacheData read from
 * RequestCache.SiteRows with "SortIndex". It finds one of them by App or by Id with a linear scan.
 */
using System;
using System.Collections.Generic;
using CyleRio.Entity;

namespace CyleRio.Cache
{
    /// <summary>
    /// 当前站点的网页
    /// </summary>
    public class WidgetPageCache
    {
        public static readonly WidgetPageCache Instance = new WidgetPageCache();

        public List<WebPageModel> CacheData
        {
            get
            {
                return RequestCache.SiteRows<WebPageModel>("SortIndex");
            }
        }

        /// <summary>
        /// The page of an App (case ignored), or null.
        /// </summary>
        public WebPageModel GetWebPageModel(string app)
        {
            // Find returns the first match in list order; a null app matches a page whose App is
            // null.
            return CacheData.Find(p => string.Equals(p.App, app, StringComparison.OrdinalIgnoreCase));
        }

        public WebPageModel GetWebPageModel(Guid id)
        {
            return CacheData.Find(p => p.Id == id);
        }
    }
}
