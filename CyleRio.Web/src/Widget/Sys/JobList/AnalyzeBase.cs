/*
 * Lists the jobs of the current site one page at a time and builds the pager HTML for that list.
 * ShowInfo builds a filter from the real table name and SiteId. JobBLL.GetList then fills listJob
 * and writes the total count into base.nAllCount through its out parameter. The pager methods read
 * that count, so their links match the list only after ShowInfo has run. GetJobInfoUrl hands an id
 * to the base method of the same name.
 */
namespace CyleRio.Web.Widget.Sys.JobList
{
    using CyleRio.Cache;
    using CyleRio.Entity;
    using CyleRio.Shop;
    using System.Collections.Generic;

    public class AnalyzeBase : WidgetBase
    {
        private CyleRio.BLL.JobBLL bllJob = new CyleRio.BLL.JobBLL();
        protected List<CyleRio.Entity.JobModel> listJob = new List<CyleRio.Entity.JobModel>();

        public override void ShowInfo()
        {
            // The filter joins the name returned by GetRealTableName, a decoded column fragment
            // and SiteId into one string.
            string strWhere = CyleRio.Entity.AppConfig.GetRealTableName(NativeRuntime.NativeLoader.DecodeString("SgBvAGIA")) + NativeRuntime.NativeLoader.DecodeString("LgBTAGkAdABlAEkAZAA9AA==") + base.SiteId;
            // GetList receives the row count and page number from the base class and sets
            // nAllCount to the total number of matches.
            this.listJob = this.bllJob.GetList(base.GetRowCount(), base.PageNo, out base.nAllCount, strWhere);
        }

        protected string GetJobPagerHtml(string TemplateFirst, string TemplatePrevious, string TemplateCurrent, string TemplateList, string TemplateNext, string TemplateLast)
        {
            // Passes the stored total together with the same row count and page number that
            // ShowInfo used, so the pager and the list agree.
            return base.GetJobPagerHtml(base.nAllCount, base.GetRowCount(), base.PageNo, TemplateFirst, TemplatePrevious, TemplateCurrent, TemplateList, TemplateNext, TemplateLast);
        }

        protected string GetJobListPagerHtml()
        {
            // When the widget setting under a decoded key equals a decoded value, no pager is
            // built and an empty string is returned.
            if (base.GetConfigValue(WidgetModel.Content, NativeRuntime.NativeLoader.DecodeString("UwBoAG8AdwBQAGEAZwBlAHIA")) == NativeRuntime.NativeLoader.DecodeString("RgBhAGwAcwBlAA=="))
            {
                return "";
            }
            // The first, previous, next and last templates each wrap a GetLanguage label between
            // decoded start and end markup. The current and list templates are used as decoded.
            string first = NativeRuntime.NativeLoader.DecodeString("PABhACAAaAByAGUAZgA9ACcAJABVAHIAbAAnACAAdABpAHQAbABlAD0AJwBGAGkAcgBzAHQAIABQAGEAZwBlACcAPgA=") + base.GetLanguage(NativeRuntime.NativeLoader.DecodeString("RgBpAHIAcwB0AFAAYQBnAGUA")) + NativeRuntime.NativeLoader.DecodeString("PAAvAGEAPgA=");
            string previous = NativeRuntime.NativeLoader.DecodeString("PABhACAAaAByAGUAZgA9ACcAJABVAHIAbAAnACAAdABpAHQAbABlAD0AJwBQAHIAZQB2AGkAbwB1AHMAIABQAGEAZwBlACcAPgA=") + base.GetLanguage(NativeRuntime.NativeLoader.DecodeString("UAByAGUAdgBpAG8AdQBzAFAAYQBnAGUA")) + NativeRuntime.NativeLoader.DecodeString("PAAvAGEAPgA=");
            string current = NativeRuntime.NativeLoader.DecodeString("PABsAGEAYgBlAGwAIABjAGwAYQBzAHMAPQAnAGMAcABiACcAPgAkAE4AbwA8AC8AbABhAGIAZQBsAD4A");
            string list = NativeRuntime.NativeLoader.DecodeString("PABhACAAaAByAGUAZgA9ACcAJABVAHIAbAAnACAAdABpAHQAaQBsAGUAPQAnACQATgBvACcAPgAkAE4AbwA8AC8AYQA+AA==");
            string next = NativeRuntime.NativeLoader.DecodeString("PABhACAAaAByAGUAZgA9ACcAJABVAHIAbAAnACAAdABpAHQAbABlAD0AJwBOAGUAeAB0ACAAUABhAGcAZQAnAD4A") + base.GetLanguage(NativeRuntime.NativeLoader.DecodeString("TgBlAHgAdABQAGEAZwBlAA==")) + NativeRuntime.NativeLoader.DecodeString("PAAvAGEAPgA=");
            string last = NativeRuntime.NativeLoader.DecodeString("PABhACAAaAByAGUAZgA9ACcAJABVAHIAbAAnACAAdABpAHQAbABlAD0AJwBMAGEAcwB0ACAAUABhAGcAZQAnAD4A") + base.GetLanguage(NativeRuntime.NativeLoader.DecodeString("TABhAHMAdABQAGEAZwBlAA==")) + NativeRuntime.NativeLoader.DecodeString("PAAvAGEAPgA=");
            string pagerHtml = this.GetJobPagerHtml(first, previous, current, list, next, last);
            // The pager HTML from the base class is wrapped by GetPagerHtmlContainer before it is
            // returned.
            return CyleRio.Shop.UrlRule.GetPagerHtmlContainer(pagerHtml);
        }

        protected string GetJobInfoUrl(int nSId)
        {
            return base.GetJobInfoUrl(nSId);
        }
    }
}
