/*
 * Exposes the current site's ProductClassModel rows through a shared Instance. CacheData holds
 * nothing itself: every get calls RequestCache.SiteRows with "Sort".
 */
using System.Collections.Generic;
using CyleRio.Entity;

namespace CyleRio.Cache
{
    /// <summary>
    /// 当前站点的产品分类
    /// </summary>
    public class ProductClassCache
    {
        public static readonly ProductClassCache Instance = new ProductClassCache();

        public List<ProductClassModel> CacheData
        {
            get
            {
                return RequestCache.SiteRows<ProductClassModel>("Sort");
            }
        }
    }
}
