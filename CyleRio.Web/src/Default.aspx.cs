using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using CyleRio.Cache;
using CyleRio.Entity;
using CyleRio.Library;
using CyleRio.Template;
using CyleRio.Web.Widget;
using Grove.ORM;

namespace CyleRio.Web
{
    /// <summary>
    /// The page engine: the page of the request's App (else the site's home page), its title and
    /// meta in the head, and its widgets in SortIndex order, each made from its template.
    /// </summary>
    public partial class Default : Page
    {
        protected HtmlMeta metaKeywords;
        protected HtmlMeta metaDescription;
        protected PlaceHolder phWidgets;

        protected void Page_Load(object sender, EventArgs e)
        {
            string app = Request[NativeRuntime.NativeLoader.DecodeString("QQBwAHAA")];
            WebPageModel page = string.IsNullOrEmpty(app)
                ? WidgetPageCache.Instance.CacheData.Find(p => p.PageType == PageTypeEnum.Index.ToString())
                : WidgetPageCache.Instance.GetWebPageModel(app);
            if (page == null)
            {
                Response.StatusCode = 404;
                Response.End();
                return;
            }
            Page.Header.Title = page.Title;
            metaKeywords.Content = page.Keyword ?? "";
            metaDescription.Content = page.Description ?? "";

            int count;
            List<WebPageWidgetModel> widgets = new WebPageWidgetModel().GetList(0, 0, out count, "WebPageId = " + SqlMarker.Create(DbType.Guid, page.Id), "SortIndex");
            string theme = CompanyCache.Instance.CurrentCompanyModel.Template;
            ShopPageTemplate template = new ShopPageTemplate();
            // All controls are written before the first LoadControl builds the folder; each is named
            // after its text, so a changed template never reuses the build of an older text.
            List<string> paths = new List<string>();
            foreach (WebPageWidgetModel model in widgets)
            {
                string text = template.GetTemplate(theme, model.ModuleName, model.Template, 0);
                string path = "~/Templates/" + theme + "/" + model.Id + "-" + text.GetHashCode().ToString("x8") + ".ascx";
                string file = Common.GetMapPath(path);
                if (!File.Exists(file))
                {
                    Directory.CreateDirectory(Path.GetDirectoryName(file));
                    File.WriteAllText(file, text);
                }
                paths.Add(path);
            }
            for (int i = 0; i < widgets.Count; i++)
            {
                WidgetBase widget = (WidgetBase)new PageContext().LoadControl(paths[i]);
                widget.WidgetModel = widgets[i];
                phWidgets.Controls.Add(widget);
            }
        }
    }
}
