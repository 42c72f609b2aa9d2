/*
 * Finds the current site: the Company whose Host equals the request's host name, else the row with
 * the lowest Id. RequestCache keeps the result for the whole request, so CurrentSiteId and every
 * other read share one lookup.
 */
using System.Data;
using System.Web;
using CyleRio.Entity;
using Grove.ORM;

namespace CyleRio.Cache
{
    /// <summary>
    /// 当前站点: the Company whose Host is the request's host name, else the one with the lowest Id.
    /// </summary>
    public class CompanyCache
    {
        public static readonly CompanyCache Instance = new CompanyCache();

        public CompanyModel CurrentCompanyModel
        {
            get
            {
                return RequestCache.Get("Company", () =>
                {
                    CompanyModel model = null;
                    if (HttpContext.Current != null)
                        model = new CompanyModel().GetModelByWhere("Host = " + SqlMarker.Create(DbType.String, HttpContext.Current.Request.Url.Host));
                    int count;
                    // This reads a one-row page ordered by Id; Find(c => true) returns that row,
                    // or null when the table is empty.
                    return model ?? new CompanyModel().GetList(1, 1, out count, "", "Id").Find(c => true);
                });
            }
        }

        public int CurrentSiteId
        {
            get { return CurrentCompanyModel.Id; }
        }
    }
}
