using System;
using System.Collections.Generic;
using System.Data;
using CyleRio.Entity;
using Grove.ORM;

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
                return RequestCache.Get("WebPage", () =>
                {
                    int count;
                    return new WebPageModel().GetList(0, 0, out count, "SiteId = " + SqlMarker.Create(DbType.Int32, CompanyCache.Instance.CurrentSiteId), "SortIndex");
                });
            }
        }

        /// <summary>
        /// The page of an App (case ignored), or null.
        /// </summary>
        public WebPageModel GetWebPageModel(string app)
        {
            return CacheData.Find(p => string.Equals(p.App, app, StringComparison.OrdinalIgnoreCase));
        }

        public WebPageModel GetWebPageModel(Guid id)
        {
            return CacheData.Find(p => p.Id == id);
        }
    }
}
