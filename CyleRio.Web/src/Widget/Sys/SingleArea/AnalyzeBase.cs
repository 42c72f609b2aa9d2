/*
 * Fills SingleArea with the stored content of a page chosen in the widget settings. ShowInfo reads
 * the page id and treats an empty setting as a decoded default id. For the default id, it shows a
 * notice only in design mode. Any other id is looked up in WidgetPageCache, and that page's
 * content becomes the area.
 */
namespace CyleRio.Web.Widget.Sys.SingleArea
{
    using CyleRio.Cache;
    using CyleRio.Entity;
    using System;

    public class AnalyzeBase : WidgetBase
    {
        /// <summary>
        /// Starts empty, so the area renders nothing when ShowInfo assigns no value.
        /// </summary>
        private string singleArea = string.Empty;
        public AnalyzeBase()
        {
        }
        protected string SingleArea
        {
            get { return singleArea; }
            set { singleArea = value; }
        }
        public override void ShowInfo()
        {
            var pageId = GetConfigValue(WidgetModel.Content, NativeRuntime.NativeLoader.DecodeString("UABhAGcAZQBUAHkAcABlAEkAZAA="));
            // An empty setting is replaced with the decoded default id, so the next check handles
            // both the unset and the default case.
            pageId = pageId == "" ? NativeRuntime.NativeLoader.DecodeString("MAAwADAAMAAwADAAMAAwAC0AMAAwADAAMAAtADAAMAAwADAALQAwADAAMAAwAC0AMAAwADAAMAAwADAAMAAwADAAMAAwADEA") : pageId;
            WebPageModel page;
            if (pageId == NativeRuntime.NativeLoader.DecodeString("MAAwADAAMAAwADAAMAAwAC0AMAAwADAAMAAtADAAMAAwADAALQAwADAAMAAwAC0AMAAwADAAMAAwADAAMAAwADAAMAAwADEA"))
            {
                // Outside design mode, SingleArea keeps its current value, which is empty unless
                // set earlier.
                if (IsDesign)
                    this.SingleArea = NativeRuntime.NativeLoader.DecodeString("PABkAGkAdgAgAHMAdAB5AGwAZQA9ACcAaABlAGkAZwBoAHQAOgAyADcAcAB4ADsAYgBvAHIAZABlAHIAOgBzAG8AbABpAGQAIAAxAHAAeAAgACMAZgBjAGUAZgBhADEAOwAgAGIAYQBjAGsAZwByAG8AdQBwAC0AYwBvAGwAbwByADoAIwBmAGIAZgA5AGUAZQA7ACAAYwBvAGwAbwByADoAcgBlAGQAOwAnAD4AuXD7Ub6Lbn8M/wmQ6WJVU3WYdZhil3t8i1c8AC8AZABpAHYAPgA=");
                return;
            }
            // new Guid needs pageId in a parseable Guid format; a malformed setting throws here.
            page = WidgetPageCache.Instance.GetWebPageModel(new Guid(pageId));
            // A missing page or a page with empty content shows a notice in design mode. Otherwise
            // the area stays empty.
            if (page == null || String.IsNullOrEmpty(page.PageContent))
            {
                if (IsDesign)
                    this.SingleArea = NativeRuntime.NativeLoader.DecodeString("PABkAGkAdgAgAHMAdAB5AGwAZQA9ACcAaABlAGkAZwBoAHQAOgAyADcAcAB4ADsAYgBvAHIAZABlAHIAOgBzAG8AbABpAGQAIAAxAHAAeAAgACMAZgBjAGUAZgBhADEAOwAgAGIAYQBjAGsAZwByAG8AdQBwAC0AYwBvAGwAbwByADoAIwBmAGIAZgA5AGUAZQA7ACAAYwBvAGwAbwByADoAcgBlAGQAOwAnAD4A94soV/t8334OVPBTa1iZUVNfTVJ1mGKXhVG5WzwALwBkAGkAdgA+AA==");
            }
            else
            {
                this.SingleArea = page.PageContent;
            }
        }
    }
}
