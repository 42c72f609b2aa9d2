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
            foreach (WebPageWidgetModel model in widgets)
            {
                string path = "~/Templates/" + theme + "/" + model.Id + ".ascx";
                string text = template.GetTemplate(theme, model.ModuleName, model.Template, 0);
                string file = Common.GetMapPath(path);
                if (!File.Exists(file) || File.ReadAllText(file) != text)
                {
                    Directory.CreateDirectory(Path.GetDirectoryName(file));
                    File.WriteAllText(file, text);
                }
                WidgetBase widget = (WidgetBase)new PageContext().LoadControl(path);
                widget.WidgetModel = model;
                phWidgets.Controls.Add(widget);
            }
        }
    }
}
