/*
 * Derives from PageTemplate without shop-specific behavior: tag replacement passes the template
 * through unchanged, loading defers to the base class, and the variable lookup returns null.
 */
using System.Data;

using CyleRio.Entity;

namespace CyleRio.Template
{
    public class ShopPageTemplate : PageTemplate
    {
        static ShopPageTemplate()
        {
        }

        public ShopPageTemplate()
        {
        }

        /// <summary>
        /// 替换特有的系统标签
        /// </summary>
        public override string ReplaceSpecialTemplate(string theme, string widget, string template)
        {
            return template;
        }

        public override string GetTemplate(string theme, string widgetName, string template, int nest)
        {
            return base.GetTemplate(theme, widgetName, template, nest);
        }

        /// <summary>
        /// 获取模板自定义变量
        /// </summary>
        public static DataTable GetTemplateVarList(string forumpath, string skinName)
        {
            // Returns null, not an empty table, whatever the arguments, so callers must check
            // before reading rows.
            return null;
        }
    }
}
