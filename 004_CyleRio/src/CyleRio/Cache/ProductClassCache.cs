using System.Collections.Generic;
using System.Data;
using CyleRio.Entity;
using Grove.ORM;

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
                return RequestCache.Get("ProductClass", () =>
                {
                    int count;
                    return new ProductClassModel().GetList(0, 0, out count, "SiteId = " + SqlMarker.Create(DbType.Int32, CompanyCache.Instance.CurrentSiteId), "Sort");
                });
            }
        }
    }
}
