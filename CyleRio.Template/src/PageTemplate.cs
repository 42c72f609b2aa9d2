using System.IO;
using CyleRio.Library;

namespace CyleRio.Template
{
    /// <summary>
    /// 模板基类: turns a widget's template into the text of its user control.
    /// </summary>
    public class PageTemplate
    {
        /// <summary>
        /// 替换特有的系统标签
        /// </summary>
        public virtual string ReplaceSpecialTemplate(string theme, string widget, string template)
        {
            return template;
        }

        /// <summary>
        /// The Control directive inheriting the widget's AnalyzeBase (CyleRio.Web.Widget plus the
        /// widget's name with '/' as '.'), followed by its template, or by its default template
        /// file Widget/&lt;name&gt;/Default.htm when the template is empty.
        /// </summary>
        public virtual string GetTemplate(string theme, string widgetName, string template, int nest)
        {
            if (string.IsNullOrEmpty(template))
            {
                string file = Common.GetMapPath("~/Widget/" + widgetName + "/Default.htm");
                template = File.Exists(file) ? File.ReadAllText(file) : "";
            }
            return "<%@ Control Language=\"C#\" Inherits=\"CyleRio.Web.Widget." + widgetName.Replace('/', '.') + ".AnalyzeBase\" %>\r\n"
                + ReplaceSpecialTemplate(theme, widgetName, template);
        }
    }
}
