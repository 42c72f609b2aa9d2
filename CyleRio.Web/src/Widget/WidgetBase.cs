using System;
using System.Collections.Generic;
using System.Text;
using System.Text.RegularExpressions;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using CyleRio.Cache;
using CyleRio.Entity;
using CyleRio.Shop;

namespace CyleRio.Web.Widget
{
    /// <summary>
    /// 模块基类: the base of every widget's AnalyzeBase. The page engine sets WidgetModel; the
    /// widget prepares its data in ShowInfo before it renders.
    /// </summary>
    public abstract class WidgetBase : UserControl
    {
        public int nAllCount;
        private readonly List<Control> htmlContent = new List<Control>();

        public WebPageWidgetModel WidgetModel { get; set; }

        public abstract void ShowInfo();

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            ShowInfo();
        }

        /// <summary>
        /// Renders the widget in its box, with its title when IsShowTitle is 1.
        /// </summary>
        protected override void Render(HtmlTextWriter writer)
        {
            writer.Write("<div class=\"" + HttpUtility.HtmlAttributeEncode(WidgetModel.ClassName) + "\" id=\"" + HttpUtility.HtmlAttributeEncode(WidgetModel.ClassId) + "\">");
            if (WidgetModel.IsShowTitle == 1)
                writer.Write("<div class=\"title\">" + HttpUtility.HtmlEncode(Title) + "</div>");
            writer.Write("<div class=\"content\">");
            base.Render(writer);
            foreach (Control control in htmlContent)
                control.RenderControl(writer);
            writer.Write("</div></div>");
        }

        public Guid PageId
        {
            get { return WidgetModel.WebPageId; }
        }

        public CompanyModel Company
        {
            get { return CompanyCache.Instance.CurrentCompanyModel; }
        }

        public int SiteId
        {
            get { return CompanyCache.Instance.CurrentSiteId; }
        }

        public string Title
        {
            get { return WidgetModel.Title; }
            set { WidgetModel.Title = value; }
        }

        /// <summary>
        /// True when the page designer opens the page (request value Design=1).
        /// </summary>
        public bool IsDesign
        {
            get { return Request["Design"] == "1"; }
        }

        /// <summary>
        /// The request's query values as "key=value&amp;key=value" text.
        /// </summary>
        public string QueryString
        {
            get
            {
                List<string> pairs = new List<string>();
                foreach (string key in Request.QueryString.AllKeys)
                {
                    if (key != null)
                        pairs.Add(key + "=" + Request.QueryString[key]);
                }
                return string.Join("&", pairs);
            }
        }

        /// <summary>
        /// The value of a key in "key=value&amp;key=value" text, "" when it is missing.
        /// </summary>
        public string GetConfigValue(string text, string key)
        {
            foreach (string pair in (text ?? "").Split('&'))
            {
                int equals = pair.IndexOf('=');
                if (equals > 0 && pair.Substring(0, equals) == key)
                    return pair.Substring(equals + 1);
            }
            return "";
        }

        /// <summary>
        /// The page number of the request, 1 when it is missing.
        /// </summary>
        public int PageNo
        {
            get
            {
                int pageNo;
                return int.TryParse(Request[PageNoKey], out pageNo) && pageNo > 0 ? pageNo : 1;
            }
        }

        private static string PageNoKey
        {
            get { return NativeRuntime.NativeLoader.DecodeString("UABhAGcAZQBOAG8A"); }
        }

        /// <summary>
        /// The widget's RowCount setting, 10 when it is missing.
        /// </summary>
        public int GetRowCount()
        {
            int rowCount;
            return int.TryParse(GetConfigValue(WidgetModel.Content, "RowCount"), out rowCount) && rowCount > 0 ? rowCount : 10;
        }

        public string IcoImg
        {
            get { return GetConfigValue(WidgetModel.Content, "IcoImg"); }
        }

        public string GetJobPagerHtml(int allCount, int rowCount, int pageNo, string templateFirst, string templatePrevious, string templateCurrent, string templateList, string templateNext, string templateLast)
        {
            return GetPagerHtml(allCount, rowCount, pageNo, templateFirst, templatePrevious, templateCurrent, templateList, templateNext, templateLast);
        }

        public string GetMessagePagerHtml(int allCount, int rowCount, int pageNo, string templateFirst, string templatePrevious, string templateCurrent, string templateList, string templateNext, string templateLast)
        {
            return GetPagerHtml(allCount, rowCount, pageNo, templateFirst, templatePrevious, templateCurrent, templateList, templateNext, templateLast);
        }

        /// <summary>
        /// The pager: first and previous before page 1 is reached, every page number (the current
        /// one by its own template), next and last; $Url is the address of this page with that
        /// page number, $No the number.
        /// </summary>
        private string GetPagerHtml(int allCount, int rowCount, int pageNo, string templateFirst, string templatePrevious, string templateCurrent, string templateList, string templateNext, string templateLast)
        {
            int pageCount = Math.Max(1, (allCount + rowCount - 1) / rowCount);
            StringBuilder html = new StringBuilder();
            if (pageNo > 1)
            {
                html.Append(FillPager(templateFirst, 1));
                html.Append(FillPager(templatePrevious, pageNo - 1));
            }
            for (int i = 1; i <= pageCount; i++)
                html.Append(FillPager(i == pageNo ? templateCurrent : templateList, i));
            if (pageNo < pageCount)
            {
                html.Append(FillPager(templateNext, pageNo + 1));
                html.Append(FillPager(templateLast, pageCount));
            }
            return html.ToString();
        }

        private string FillPager(string template, int pageNo)
        {
            string url = Request.RawUrl;
            string key = PageNoKey + "=";
            url = Regex.Replace(url, "([?&])" + key + @"\d*&?", "$1").TrimEnd('?', '&');
            url += (url.Contains("?") ? "&" : "?") + key + pageNo;
            return template.Replace("$Url", HttpUtility.HtmlAttributeEncode(url)).Replace("$No", pageNo.ToString());
        }

        /// <summary>
        /// The address of the site's job page for a job number.
        /// </summary>
        public string GetJobInfoUrl(int nSId)
        {
            WebPageModel page = WidgetPageCache.Instance.CacheData.Find(p => p.PageType == PageTypeEnum.JobInfo.ToString());
            if (page == null)
                return "";
            string url = UrlRule.RegexUrlReplace(page.FileName, NativeRuntime.NativeLoader.DecodeString("SgBvAGIASQBkAA=="), nSId.ToString());
            return Company.IsUrlRewrite == 0 ? UrlRule.DealUrl(url, page) : url;
        }

        /// <summary>
        /// The text of a key in the site's language pack.
        /// </summary>
        public string GetLanguage(string key)
        {
            return LanguagePack.GetValue(Company.Language, key);
        }

        /// <summary>
        /// Adds a control rendered after the widget's template (a template's code blocks keep its
        /// own controls as they are).
        /// </summary>
        public void AddHtmlContent(Control control)
        {
            htmlContent.Add(control);
        }

        /// <summary>
        /// The head's meta of that name, added when missing.
        /// </summary>
        public HtmlMeta FindHtmlMeta(string name)
        {
            foreach (Control control in Page.Header.Controls)
            {
                HtmlMeta meta = control as HtmlMeta;
                if (meta != null && string.Equals(meta.Name, name, StringComparison.OrdinalIgnoreCase))
                    return meta;
            }
            HtmlMeta added = new HtmlMeta { Name = name, Content = "" };
            Page.Header.Controls.Add(added);
            return added;
        }

        /// <summary>
        /// The text of HTML without its tags.
        /// </summary>
        public string DeleteHtml(string html)
        {
            return Regex.Replace(html ?? "", "<[^>]*>", "");
        }

        public string GetString(string text)
        {
            return text ?? "";
        }
    }
}
