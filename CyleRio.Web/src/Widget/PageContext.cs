/*
 * Empty TemplateControl subclass adding no members beyond a parameterless constructor.
 */
namespace CyleRio.Web.Widget
{
    using System.Web.UI;

    public class PageContext : TemplateControl
    {
        public PageContext()
        {
        }
    }
}
