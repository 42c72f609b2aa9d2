using System;
using System.Collections.Generic;
using System.Text;
using System.Text.RegularExpressions;
using CyleRio.Cache;
using CyleRio.Entity;

namespace CyleRio.Shop
{
    /// <summary>
    /// A page's address (WebPageModel.FileName) is a regular expression whose named groups,
    /// such as (?&lt;PageNo&gt;\d+), carry the request values of the page.
    /// </summary>
    public static class UrlRule
    {
        private static readonly Regex GroupStart = new Regex(@"\(\?<([A-Za-z_]\w*)>");

        /// <summary>
        /// Replaces the named group (its name's case ignored) with the value, the group's whole
        /// parentheses included.
        /// </summary>
        public static string RegexUrlReplace(string url, string groupName, string value)
        {
            if (string.IsNullOrEmpty(url))
                return url;
            foreach (Match match in GroupStart.Matches(url))
            {
                if (!string.Equals(match.Groups[1].Value, groupName, StringComparison.OrdinalIgnoreCase))
                    continue;
                int depth = 0;
                for (int i = match.Index; i < url.Length; i++)
                {
                    if (url[i] == '\\')
                        i++;
                    else if (url[i] == '(')
                        depth++;
                    else if (url[i] == ')' && --depth == 0)
                        return RegexUrlReplace(url.Substring(0, match.Index) + value + url.Substring(i + 1), groupName, value);
                }
            }
            return url;
        }

        /// <summary>
        /// The names of the address's groups, in their order.
        /// </summary>
        public static List<string> GetRegexGroupKeys(string url)
        {
            List<string> keys = new List<string>();
            if (!string.IsNullOrEmpty(url))
            {
                foreach (Match match in GroupStart.Matches(url))
                    keys.Add(match.Groups[1].Value);
            }
            return keys;
        }

        public static string UrlEncode(string text)
        {
            return Uri.EscapeDataString(text ?? "");
        }

        /// <summary>
        /// With URL rewriting off: the Default.aspx address that names the page's App and, when the
        /// address fits the page's pattern, each group's value as a request value.
        /// </summary>
        public static string DealUrl(string url, WebPageModel page)
        {
            StringBuilder result = new StringBuilder("/Default.aspx?App=" + UrlEncode(page.App));
            if (!string.IsNullOrEmpty(url) && !string.IsNullOrEmpty(page.FileName))
            {
                string pattern = "^/?" + page.FileName.TrimStart('/') + "$";
                Match match = Regex.Match(url, pattern, RegexOptions.IgnoreCase);
                foreach (string key in GetRegexGroupKeys(page.FileName))
                {
                    if (match.Success && match.Groups[key].Success)
                        result.Append("&" + key + "=" + UrlEncode(match.Groups[key].Value));
                }
            }
            return result.ToString();
        }

        /// <summary>
        /// The address of the site's (first) page of that type, "" when it has none.
        /// </summary>
        public static string GetWebPageUrl(int siteId, PageTypeEnum pageType)
        {
            WebPageModel page = WidgetPageCache.Instance.CacheData.Find(p => p.SiteId == siteId && string.Equals(p.PageType, pageType.ToString(), StringComparison.OrdinalIgnoreCase));
            return page == null ? "" : page.FileName ?? "";
        }

        /// <summary>
        /// The address of the site's product list page, to be filled with the class's values.
        /// </summary>
        public static string GetProductListUrl(int siteId, ProductClassModel productClass)
        {
            return GetWebPageUrl(siteId, PageTypeEnum.ProductList);
        }

        public static string GetPagerHtmlContainer(string pagerHtml)
        {
            return "<div class='pager'>" + pagerHtml + "</div>";
        }
    }
}
