using System.Reflection;
using CyleRio.Entity;

namespace CyleRio.Template
{
    /// <summary>
    /// 模板标签: a tag is written {$name} in a text.
    /// </summary>
    public static class AnalyzeTemplate
    {
        public static string ReplaceStringTag(string text, string tag, string value)
        {
            return text == null ? null : text.Replace("{$" + tag + "}", value);
        }

        /// <summary>
        /// Replaces the site's tags in widget HTML: each text field of the site's company, such as
        /// {$SiteName} or {$Tel}, by its value.
        /// </summary>
        public static string ReplaceCyleRioTag(string html, int siteId)
        {
            CompanyModel company = new CompanyModel().GetModel(siteId);
            if (string.IsNullOrEmpty(html) || company == null)
                return html;
            foreach (PropertyInfo property in typeof(CompanyModel).GetProperties())
            {
                if (property.PropertyType == typeof(string) && property.GetIndexParameters().Length == 0)
                    html = ReplaceStringTag(html, property.Name, (string)property.GetValue(company, null) ?? "");
            }
            return html;
        }
    }
}
