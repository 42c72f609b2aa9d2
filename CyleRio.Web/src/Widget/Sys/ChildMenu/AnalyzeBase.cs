/*
 * Renders the direct children of a configured parent page as HTML paragraphs appended to sMenu.
 * ShowInfo reads a parent-id setting from the widget content and replaces an empty setting with a
 * fixed default id. When the id equals that default, or IsAuto is true, no children are listed; in
 * design mode a styled placeholder div is added instead. Otherwise AppendChildMenu scans the
 * cached pages for those whose PId matches. It emits one paragraph per child with an icon, a link
 * from GetPageUrl and an optional target attribute.
 */
namespace CyleRio.Web.Widget.Sys.ChildMenu
{
    using CyleRio.BLL;
    using CyleRio.Cache;
    using CyleRio.Entity;
    using CyleRio.Shop;
    using System;
    using System.Collections.Generic;
    using System.Web.UI;
    using System.Web.UI.HtmlControls;

    public class AnalyzeBase : WidgetBase
    {
        private WebPageBLL webPageBll = new WebPageBLL();
        /// <summary>
        /// Entries are appended and nothing in this class resets the field, so each AppendChildMenu
        /// call adds to what is already there.
        /// </summary>
        protected string sMenu = "";

        public AnalyzeBase()
        {
        }

        private bool IsAuto
        {
            get
            {
                // True only when the setting, lowercased, equals a fixed string; any other value,
                // including an empty one, means false.
                return (base.GetConfigValue(base.WidgetModel.Content, NativeRuntime.NativeLoader.DecodeString("SQBzAEEAdQB0AG8A")).ToLower() == NativeRuntime.NativeLoader.DecodeString("dAByAHUAZQA="));
            }
        }

        private bool IsShowParent
        {
            get
            {
                return (base.GetConfigValue(base.WidgetModel.Content, NativeRuntime.NativeLoader.DecodeString("SQBzAFMAaABvAHcAUABhAHIAZQBuAHQA")).ToLower() == NativeRuntime.NativeLoader.DecodeString("dAByAHUAZQA="));
            }
        }

        /// <summary>
        /// Link pages return their stored Url untouched. Other pages start from FileName when
        /// rewriting is non-zero, or from UrlRule.DealUrl applied to an empty string otherwise. One
        /// placeholder is then emptied. Remaining group keys whose lowercased names end with either
        /// of two fixed suffixes get a fixed value; all others are replaced by their own names.
        /// </summary>
        private string GetPageUrl(WebPageModel model)
        {
            string url = string.Empty;
            if (model.PageType == PageTypeEnum.Link.ToString())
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
                url = UrlRule.RegexUrlReplace(url, NativeRuntime.NativeLoader.DecodeString("UABhAGcAZQBOAG8A"), "");
                List<string> regexGroupKeys = UrlRule.GetRegexGroupKeys(url);
                foreach (string key in regexGroupKeys)
                {
                    if (key.ToLower().EndsWith(NativeRuntime.NativeLoader.DecodeString("aQBkAA==")) || key.ToLower().EndsWith(NativeRuntime.NativeLoader.DecodeString("bgBvAA==")))
                    {
                        url = UrlRule.RegexUrlReplace(url, key, NativeRuntime.NativeLoader.DecodeString("MQA="));
                    }
                    else
                    {
                        url = UrlRule.RegexUrlReplace(url, key, key);
                    }
                }
            }
            return url;
        }

        protected List<WebPageModel> GetWebPageList(string sFilter)
        {
            // The total count returned through the out parameter is written into the inherited
            // nAllCount field as a side effect.
            List<WebPageModel> list = this.webPageBll.GetList(0, 0, out this.nAllCount, sFilter);
            return list;
        }

        private void AppendChildMenu(Guid pageId)
        {
            // Children are emitted in cache order; only direct children match, so deeper
            // descendants are never listed.
            foreach (WebPageModel model in WidgetPageCache.Instance.CacheData)
            {
                if (model.PId == pageId)
                {
                    object[] parts = new object[10];
                    // Starting the array with the current sMenu makes the Concat below append this
                    // child's paragraph to the accumulated markup.
                    parts[0] = this.sMenu;
                    parts[1] = NativeRuntime.NativeLoader.DecodeString("PABwAD4APABpAG0AZwAgAHMAcgBjAD0AJwA=");
                    parts[2] = this.IcoImg;
                    parts[3] = NativeRuntime.NativeLoader.DecodeString("JwAgAGEAbAB0AD0AIgAiACAALwA+ACYAbgBiAHMAcAA7ADwAYQAgAGgAcgBlAGYAPQAnAA==");
                    parts[4] = this.GetPageUrl(model);
                    parts[5] = NativeRuntime.NativeLoader.DecodeString("JwAgAA==");
                    // Only UrlType 2 adds the target attribute; any other value leaves this slot
                    // empty.
                    parts[6] = (model.UrlType == 2) ? NativeRuntime.NativeLoader.DecodeString("dABhAHIAZwBlAHQAPQAnAF8AYgBsAGEAbgBrACcA") : "";
                    parts[7] = NativeRuntime.NativeLoader.DecodeString("PgA=");
                    parts[8] = model.PageName;
                    parts[9] = NativeRuntime.NativeLoader.DecodeString("PAAvAHAAPgA=");
                    this.sMenu = string.Concat(parts);
                }
            }
        }

        public override void ShowInfo()
        {
            string configValue = base.GetConfigValue(base.WidgetModel.Content, NativeRuntime.NativeLoader.DecodeString("UABhAHIAZQBuAHQASQBkAA=="));
            // Mapping empty to the default id makes the check below treat a missing setting and
            // the default alike.
            configValue = (configValue == "") ? NativeRuntime.NativeLoader.DecodeString("MAAwADAAMAAwADAAMAAwAC0AMAAwADAAMAAtADAAMAAwADAALQAwADAAMAAwAC0AMAAwADAAMAAwADAAMAAwADAAMAAwADEA") : configValue;
            if ((configValue == NativeRuntime.NativeLoader.DecodeString("MAAwADAAMAAwADAAMAAwAC0AMAAwADAAMAAtADAAMAAwADAALQAwADAAMAAwAC0AMAAwADAAMAAwADAAMAAwADAAMAAwADEA")) || this.IsAuto)
            {
                // Outside design mode this branch renders nothing, so the widget stays empty on
                // the live page.
                if (base.IsDesign)
                {
                    HtmlGenericControl child = new HtmlGenericControl();
                    child.TagName = NativeRuntime.NativeLoader.DecodeString("ZABpAHYA");
                    child.Style.Add(HtmlTextWriterStyle.Height, NativeRuntime.NativeLoader.DecodeString("MgAwAHAAeAA="));
                    child.InnerHtml = NativeRuntime.NativeLoader.DecodeString("94u+i25/Ck6nfg9o7nY=");
                    child.Style.Add(HtmlTextWriterStyle.BorderWidth, NativeRuntime.NativeLoader.DecodeString("MQBwAHgA"));
                    child.Style.Add(HtmlTextWriterStyle.BorderStyle, NativeRuntime.NativeLoader.DecodeString("cwBvAGwAaQBkAA=="));
                    child.Style.Add(HtmlTextWriterStyle.BorderColor, NativeRuntime.NativeLoader.DecodeString("IwBmAGMAZQBmAGEAMQA="));
                    child.Style.Add(HtmlTextWriterStyle.BackgroundColor, NativeRuntime.NativeLoader.DecodeString("IwBmAGIAZgA5AGUAZQA="));
                    this.AddHtmlContent(child);
                }
            }
            else
            {
                // new Guid throws FormatException when the configured value is not a valid Guid
                // string.
                this.AppendChildMenu(new Guid(configValue));
            }
        }
    }
}
