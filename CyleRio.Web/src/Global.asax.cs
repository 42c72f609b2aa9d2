/*
 * Configures log4net at start and rewrites request paths. A decoded path with no file behind it is
 * tried against each cached page's FileName pattern. The first match is rewritten to Default.aspx,
 * with the page's App and the values of its groups in the query string.
 */
using System;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using System.Web;
using CyleRio.Cache;
using CyleRio.Entity;
using CyleRio.Shop;

namespace CyleRio.Web
{
    public class Global : HttpApplication
    {
        protected void Application_Start(object sender, EventArgs e)
        {
            log4net.Config.XmlConfigurator.Configure();
        }

        /// <summary>
        /// URL rewriting: a path that is no file and matches a page's address pattern goes to the
        /// page engine with the page's App and the pattern's groups as request values.
        /// </summary>
        protected void Application_BeginRequest(object sender, EventArgs e)
        {
            string path = HttpUtility.UrlDecode(Request.RawUrl.Split('?')[0]);
            // Existing files are served as they are, so no pattern can hide a real file.
            if (File.Exists(Server.MapPath(path)))
                return;
            foreach (WebPageModel page in WidgetPageCache.Instance.CacheData)
            {
                if (string.IsNullOrEmpty(page.FileName))
                    continue;
                // The match is anchored and case-insensitive. For example, FileName
                // product/(?<Id>\d+)\.html matches /Product/12.html and gives Id=12.
                Match match = Regex.Match(path, "^/" + page.FileName.TrimStart('/') + "$", RegexOptions.IgnoreCase);
                if (!match.Success)
                    continue;
                StringBuilder query = new StringBuilder(NativeRuntime.NativeLoader.DecodeString("QQBwAHAA") + "=" + HttpUtility.UrlEncode(page.App));
                foreach (string key in UrlRule.GetRegexGroupKeys(page.FileName))
                    query.Append("&" + key + "=" + HttpUtility.UrlEncode(match.Groups[key].Value));
                // The original query string goes after the pattern's values.
                if (Request.QueryString.Count > 0)
                    query.Append("&" + Request.QueryString);
                Context.RewritePath("~/Default.aspx", "", query.ToString());
                return;
            }
        }
    }
}
