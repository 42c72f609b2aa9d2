namespace CyleRio.Web.Widget.Sys.ChildMenu
{
    using CyleRio.BLL;
    using CyleRio.Cache;
    using CyleRio.Entity;
    using CyleRio.Shop;
    using System;
    using System.Collections.Generic;
    using System.Runtime.CompilerServices;
    using System.Web.UI;
    using System.Web.UI.HtmlControls;

    /// <summary>
    /// Renders the direct children of a configured page as paragraph links into sMenu. When there
    /// is no configured page, only design mode shows a placeholder box.
    /// </summary>
    public class AnalyzeBase : WidgetBase
    {
        private WebPageBLL webPageBll = new WebPageBLL();
        protected string sMenu = "";

        public AnalyzeBase()
        {
        }

        /// <summary>
        /// True only when the stored value, lowercased, equals the expected text exactly.
        /// </summary>
        private bool IsAuto
        {
            get
            {
                return (base.GetConfigValue(base.WidgetModel.Content, DSybBGoxZ.a.AGL9("SQBzAEEAdQB0AG8A")).ToLower() == DSybBGoxZ.a.AGL9("dAByAHUAZQA="));
            }
        }

        private bool IsShowParent
        {
            get
            {
                return (base.GetConfigValue(base.WidgetModel.Content, DSybBGoxZ.a.AGL9("SQBzAFMAaABvAHcAUABhAHIAZQBuAHQA")).ToLower() == DSybBGoxZ.a.AGL9("dAByAHUAZQA="));
            }
        }

        /// <summary>
        /// Link pages use Url verbatim. Other pages start from FileName when rewriting is non-zero,
        /// otherwise from UrlRule.DealUrl. The page-number placeholder is then removed, keys that
        /// pass either suffix test get a fixed value, and the other keys become their own names.
        /// </summary>
        private string GetPageUrl(WebPageModel model)
        {
            string url = string.Empty;
            if (model.PageType == PageTypeEnum.link.ToString())
            {
                url = model.Url;
            }
            else
            {
                if (CompanyCache.Instance.CurrentCompanyModel.IsUrlRewrite != 0)
                {
                    url = model.FileName;
                }
                else
                {
                    url = UrlRule.DealUrl(url, model);
                }
                url = UrlRule.RegexUrlReplace(url, DSybBGoxZ.a.AGL9("UABhAGcAZQBOAG8A"), "");
                List<string> regexGroupKeys = UrlRule.GetRegexGroupKeys(url);
                foreach (string str2 in regexGroupKeys)
                {
                    if (str2.ToLower().EndsWith(DSybBGoxZ.a.AGL9("aQBkAA==")) || str2.ToLower().EndsWith(DSybBGoxZ.a.AGL9("bgBvAA==")))
                    {
                        url = UrlRule.RegexUrlReplace(url, str2, DSybBGoxZ.a.AGL9("MQA="));
                    }
                    else
                    {
                        url = UrlRule.RegexUrlReplace(url, str2, str2);
                    }
                }
            }
            return url;
        }

        protected List<WebPageModel> GetWebPageList(string sFilter)
        {
            // As a side effect, this overwrites the inherited nAllCount with the total from
            // GetList.
            List<WebPageModel> list = this.webPageBll.GetList(0, 0, out this.nAllCount, sFilter);
            return list;
        }

        /// <summary>
        /// Covers one level only, in cache order. Output is appended to sMenu, so calling this
        /// twice duplicates the menu. UrlType 2 adds an extra anchor attribute.
        /// </summary>
        private void AppendChildMenu(Guid PageId)
        {
            foreach (WebPageModel model in WidgetPageCache.Instance.CacheData)
            {
                if (model.PId == PageId)
                {
                    object[] objArray1 = new object[10];
                    objArray1[0] = this.sMenu;
                    objArray1[1] = DSybBGoxZ.a.AGL9("PABwAD4APABpAG0AZwAgAHMAcgBjAD0AJwA=");
                    objArray1[2] = this.IcoImg;
                    objArray1[3] = DSybBGoxZ.a.AGL9("JwAgAGEAbAB0AD0AIgAiACAALwA+ACYAbgBiAHMAcAA7ADwAYQAgAGgAcgBlAGYAPQAnAA==");
                    objArray1[4] = this.GetPageUrl(model);
                    objArray1[5] = DSybBGoxZ.a.AGL9("JwAgAA==");
                    objArray1[6] = (model.UrlType == 2) ? DSybBGoxZ.a.AGL9("dABhAHIAZwBlAHQAPQAnAF8AYgBsAGEAbgBrACcA") : "";
                    objArray1[7] = DSybBGoxZ.a.AGL9("PgA=");
                    objArray1[8] = model.PageName;
                    objArray1[9] = DSybBGoxZ.a.AGL9("PAAvAHAAPgA=");
                    this.sMenu = string.Concat(objArray1);
                }
            }
        }

        public override void ShowInfo()
        {
            string configValue = base.GetConfigValue(base.WidgetModel.Content, DSybBGoxZ.a.AGL9("UABhAHIAZQBuAHQASQBkAA=="));
            // An empty ParentId is treated exactly like the fixed default value.
            configValue = (configValue == "") ? DSybBGoxZ.a.AGL9("MAAwADAAMAAwADAAMAAwAC0AMAAwADAAMAAtADAAMAAwADAALQAwADAAMAAwAC0AMAAwADAAMAAwADAAMAAwADAAMAAwADEA") : configValue;
            // The default value or IsAuto produces no menu. Design mode shows a hint box, and
            // outside design mode nothing is rendered.
            if ((configValue == DSybBGoxZ.a.AGL9("MAAwADAAMAAwADAAMAAwAC0AMAAwADAAMAAtADAAMAAwADAALQAwADAAMAAwAC0AMAAwADAAMAAwADAAMAAwADAAMAAwADEA")) || this.IsAuto)
            {
                if (base.IsDesign)
                {
                    HtmlGenericControl child = new HtmlGenericControl();
                    child.TagName = DSybBGoxZ.a.AGL9("ZABpAHYA");
                    child.Style.Add(HtmlTextWriterStyle.Height, DSybBGoxZ.a.AGL9("MgAwAHAAeAA="));
                    child.InnerHtml = DSybBGoxZ.a.AGL9("94u+i25/Ck6nfg9o7nY=");
                    child.Style.Add(HtmlTextWriterStyle.BorderWidth, DSybBGoxZ.a.AGL9("MQBwAHgA"));
                    child.Style.Add(HtmlTextWriterStyle.BorderStyle, DSybBGoxZ.a.AGL9("cwBvAGwAaQBkAA=="));
                    child.Style.Add(HtmlTextWriterStyle.BorderColor, DSybBGoxZ.a.AGL9("IwBmAGMAZQBmAGEAMQA="));
                    child.Style.Add(HtmlTextWriterStyle.BackgroundColor, DSybBGoxZ.a.AGL9("IwBmAGIAZgA5AGUAZQA="));
                    this.AddHtmlContent(child);
                }
            }
            else
            {
                // new Guid throws FormatException if the configured value is not a valid GUID.
                this.AppendChildMenu(new Guid(configValue));
            }
        }
    }
}
