namespace CyleRio.Web.Widget.Sys.JobList
{
    using CyleRio.Cache;
    using CyleRio.Entity;
    using CyleRio.Shop;
    using System.Collections.Generic;
    using System.Runtime.CompilerServices;

    public class AnalyzeBase : WidgetBase
    {
        private CyleRio.BLL.JobBLL bllJob = new CyleRio.BLL.JobBLL();
        protected List<CyleRio.Entity.JobModel> listJob = new List<CyleRio.Entity.JobModel>();

        public override void ShowInfo()
        {
            // Limits the list to the current site's rows.
            string strWhere = CyleRio.Entity.AppConfig.GetRealTableName(DSybBGoxZ.a.AGL9("SgBvAGIA")) + DSybBGoxZ.a.AGL9("LgBTAGkAdABlAEkAZAA9AA==") + base.SiteId;
            // GetList sets nAllCount through the out parameter, and the pager reads it, so
            // ShowInfo must run before the pager methods.
            this.listJob = this.bllJob.GetList(base.GetRowCount(), base.PageNo, out base.nAllCount, strWhere);
        }

        protected string GetJobPagerHtml(string TemplateFirst, string TemplatePrevious, string TemplateCurrent, string TemplateList, string TemplateNext, string TemplateLast)
        {
            return base.GetJobPagerHtml(base.nAllCount, base.GetRowCount(), base.PageNo, TemplateFirst, TemplatePrevious, TemplateCurrent, TemplateList, TemplateNext, TemplateLast);
        }

        protected string GetJobListPagerHtml()
        {
            // Exact, case-sensitive match against the configured flag, and only that value hides
            // the pager. A missing setting still shows it.
            if (base.GetConfigValue(WidgetModel.Content, DSybBGoxZ.a.AGL9("UwBoAG8AdwBQAGEAZwBlAHIA")) == DSybBGoxZ.a.AGL9("RgBhAGwAcwBlAA=="))
            {
                return "";
            }
            // The link labels come from GetLanguage, so they follow the site language. The markup
            // around them is fixed.
            string first = DSybBGoxZ.a.AGL9("PABhACAAaAByAGUAZgA9ACcAJABVAHIAbAAnACAAdABpAHQAbABlAD0AJwBGAGkAcgBzAHQAIABQAGEAZwBlACcAPgA=") + base.GetLanguage(DSybBGoxZ.a.AGL9("RgBpAHIAcwB0AFAAYQBnAGUA")) + DSybBGoxZ.a.AGL9("PAAvAGEAPgA=");
            string previous = DSybBGoxZ.a.AGL9("PABhACAAaAByAGUAZgA9ACcAJABVAHIAbAAnACAAdABpAHQAbABlAD0AJwBQAHIAZQB2AGkAbwB1AHMAIABQAGEAZwBlACcAPgA=") + base.GetLanguage(DSybBGoxZ.a.AGL9("UAByAGUAdgBpAG8AdQBzAFAAYQBnAGUA")) + DSybBGoxZ.a.AGL9("PAAvAGEAPgA=");
            string current = DSybBGoxZ.a.AGL9("PABsAGEAYgBlAGwAIABjAGwAYQBzAHMAPQAnAGMAcABiACcAPgAkAE4AbwA8AC8AbABhAGIAZQBsAD4A");
            string list = DSybBGoxZ.a.AGL9("PABhACAAaAByAGUAZgA9ACcAJABVAHIAbAAnACAAdABpAHQAaQBsAGUAPQAnACQATgBvACcAPgAkAE4AbwA8AC8AYQA+AA==");
            string next = DSybBGoxZ.a.AGL9("PABhACAAaAByAGUAZgA9ACcAJABVAHIAbAAnACAAdABpAHQAbABlAD0AJwBOAGUAeAB0ACAAUABhAGcAZQAnAD4A") + base.GetLanguage(DSybBGoxZ.a.AGL9("TgBlAHgAdABQAGEAZwBlAA==")) + DSybBGoxZ.a.AGL9("PAAvAGEAPgA=");
            string last = DSybBGoxZ.a.AGL9("PABhACAAaAByAGUAZgA9ACcAJABVAHIAbAAnACAAdABpAHQAbABlAD0AJwBMAGEAcwB0ACAAUABhAGcAZQAnAD4A") + base.GetLanguage(DSybBGoxZ.a.AGL9("TABhAHMAdABQAGEAZwBlAA==")) + DSybBGoxZ.a.AGL9("PAAvAGEAPgA=");
            string pagerHtml = this.GetJobPagerHtml(first, previous, current, list, next, last);
            // The pager HTML is wrapped in the shared container markup before it is returned.
            return CyleRio.Shop.UrlRule.GetPagerHtmlContainer(pagerHtml);
        }

        protected string GetJobInfoUrl(int nSId)
        {
            return base.GetJobInfoUrl(nSId);
        }
    }
}
