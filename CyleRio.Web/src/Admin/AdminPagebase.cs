using System.Configuration;
using System.Web.UI;
using CyleRio.Cache;
using CyleRio.Entity;

namespace CyleRio.Web.Admin
{
    /// <summary>
    /// 后台页面基类. Sign-in is a service this program does not run: the signed-in administrator
    /// is the appSetting AdminUser (empty: nobody), and an administrator may use the pages of the
    /// site he owns (the current site's CompanyModel.UserName).
    /// </summary>
    public class AdminPagebase : Page
    {
        public int SiteId
        {
            get { return CompanyCache.Instance.CurrentSiteId; }
        }

        public string UserName
        {
            get { return ConfigurationManager.AppSettings["AdminUser"] ?? ""; }
        }

        /// <summary>
        /// The virtual folder of the site's uploaded files.
        /// </summary>
        public string CurrentUserRoot
        {
            get { return "~/UserFiles/" + SiteId + "/"; }
        }

        public bool HasPermission(string module, string operation)
        {
            return UserName.Length > 0 && UserName == CompanyCache.Instance.CurrentCompanyModel.UserName;
        }

        public bool HasPermission(string module, OperateType operation)
        {
            return HasPermission(module, operation.ToString());
        }

        /// <summary>
        /// Shows the tip in place of the page's content and ends the request, so that no event of
        /// the page runs.
        /// </summary>
        public void ShowNotPermissionTip(string tip)
        {
            Response.Write("<html><body><div class=\"tip\">" + (string.IsNullOrEmpty(tip) ? "You have no permission to use this page." : tip) + "</div></body></html>");
            Response.End();
        }
    }
}
