// Stand-in for Wuqi.Webdiyer's AspNetPager control (not served by NuGet): a pager that renders
// its info text and one link a page, each posting back to the page with that page number.
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace Wuqi.Webdiyer
{
    public class PageChangedEventArgs : EventArgs
    {
        public PageChangedEventArgs(int newPageIndex)
        {
            NewPageIndex = newPageIndex;
        }

        public int NewPageIndex { get; private set; }
    }

    public delegate void PageChangedEventHandler(object src, PageChangedEventArgs e);

    public class AspNetPager : WebControl, IPostBackEventHandler
    {
        public event PageChangedEventHandler PageChanged;

        public int CurrentPageIndex
        {
            get { return (int?)ViewState["CurrentPageIndex"] ?? 1; }
            set { ViewState["CurrentPageIndex"] = value; }
        }

        public int PageSize
        {
            get { return (int?)ViewState["PageSize"] ?? 10; }
            set { ViewState["PageSize"] = value; }
        }

        public int RecordCount
        {
            get { return (int?)ViewState["RecordCount"] ?? 0; }
            set { ViewState["RecordCount"] = value; }
        }

        public int PageCount
        {
            get { return Math.Max(1, (RecordCount + PageSize - 1) / PageSize); }
        }

        public string CustomInfoText
        {
            get { return (string)ViewState["CustomInfoText"] ?? ""; }
            set { ViewState["CustomInfoText"] = value; }
        }

        public void RaisePostBackEvent(string eventArgument)
        {
            if (PageChanged != null)
                PageChanged(this, new PageChangedEventArgs(int.Parse(eventArgument)));
        }

        protected override void Render(HtmlTextWriter writer)
        {
            writer.Write("<div id=\"" + ClientID + "\" class=\"pager\"><span class=\"info\">" + CustomInfoText + "</span>");
            // Every page gets its own numbered link here, with no first, previous, next or last
            // links, which Wuqi.Webdiyer's AspNetPager can render.
            for (int i = 1; i <= PageCount; i++)
            {
                if (i == CurrentPageIndex)
                    writer.Write(" <span class=\"current\">" + i + "</span>");
                else
                    writer.Write(" <a href=\"" + HttpUtility.HtmlAttributeEncode(Page.ClientScript.GetPostBackClientHyperlink(this, i.ToString())) + "\">" + i + "</a>");
            }
            writer.Write("</div>");
        }
    }
}
