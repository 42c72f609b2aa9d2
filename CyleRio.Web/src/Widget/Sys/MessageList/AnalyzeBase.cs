/*
 * Lists the messages of the current site one page at a time, optionally narrowed by an audit
 * setting, and builds the pager HTML for that list. ShowInfo builds a filter from the real table
 * name and SiteId. It appends an extra condition when the Config_MessageAudit setting matches a
 * decoded value. MessageBLL.GetList then fills listMessage and writes the total into
 * base.nAllCount through its out parameter. The pager methods read that total, so they must run
 * after ShowInfo.
 */
namespace CyleRio.Web.Widget.Sys.MessageList
{
    using CyleRio.Cache;
    using CyleRio.Entity;
    using CyleRio.Shop;
    using System;
    using System.Collections.Generic;

    public class AnalyzeBase : WidgetBase
    {
        private CyleRio.BLL.MessageBLL bllMessage = new CyleRio.BLL.MessageBLL();
        protected List<CyleRio.Entity.MessageModel> listMessage = new List<CyleRio.Entity.MessageModel>();

        public override void ShowInfo()
        {
            string strWhere = CyleRio.Entity.AppConfig.GetRealTableName(NativeRuntime.NativeLoader.DecodeString("TQBlAHMAcwBhAGcAZQA=")) + NativeRuntime.NativeLoader.DecodeString("LgBTAGkAdABlAEkAZAA9AA==") + base.SiteId;
            // ToLower makes the comparison ignore the case of the stored setting. The extra clause
            // is appended after a decoded joiner, so the site filter is kept and only narrowed
            // further.
            if (CyleRio.Cache.ConfigurationCache.Instance.GetConfigurationValue(CyleRio.Entity.ConfigurationEnum.Config_MessageAudit).ToLower() == NativeRuntime.NativeLoader.DecodeString("dAByAHUAZQA="))
            {
                strWhere = strWhere + NativeRuntime.NativeLoader.DecodeString("IABhAG4AZAAgAA==") + CyleRio.Entity.AppConfig.GetRealTableName(NativeRuntime.NativeLoader.DecodeString("TQBlAHMAcwBhAGcAZQA=")) + NativeRuntime.NativeLoader.DecodeString("LgBJAHMAQQB1AGQAaQB0AD0AMQA=");
            }
            // GetList receives the base row count and page number and sets nAllCount to the total
            // matching the full filter, including the audit clause when it was added.
            this.listMessage = this.bllMessage.GetList(base.GetRowCount(), base.PageNo, out base.nAllCount, strWhere);
        }

        protected string GetMessagePagerHtml(string TemplateFirst, string TemplatePrevious, string TemplateCurrent, string TemplateList, string TemplateNext, string TemplateLast)
        {
            // Uses the same total, row count and page number as ShowInfo, so the pager links match
            // the listed page.
            return base.GetMessagePagerHtml(base.nAllCount, base.GetRowCount(), base.PageNo, TemplateFirst, TemplatePrevious, TemplateCurrent, TemplateList, TemplateNext, TemplateLast);
        }

        protected string GetMessageListPagerHtml()
        {
            // A widget setting equal to a decoded value turns the pager off and returns an empty
            // string.
            if (base.GetConfigValue(WidgetModel.Content, NativeRuntime.NativeLoader.DecodeString("UwBoAG8AdwBQAGEAZwBlAHIA")) == NativeRuntime.NativeLoader.DecodeString("RgBhAGwAcwBlAA=="))
            {
                return "";
            }
            // The first, previous, next and last templates each put a GetLanguage label between
            // decoded markup. The current and list templates are used as decoded.
            string first = NativeRuntime.NativeLoader.DecodeString("PABhACAAaAByAGUAZgA9ACcAJABVAHIAbAAnACAAdABpAHQAbABlAD0AJwBGAGkAcgBzAHQAIABQAGEAZwBlACcAPgA=") + base.GetLanguage(NativeRuntime.NativeLoader.DecodeString("RgBpAHIAcwB0AFAAYQBnAGUA")) + NativeRuntime.NativeLoader.DecodeString("PAAvAGEAPgA=");
            string previous = NativeRuntime.NativeLoader.DecodeString("PABhACAAaAByAGUAZgA9ACcAJABVAHIAbAAnACAAdABpAHQAbABlAD0AJwBQAHIAZQB2AGkAbwB1AHMAIABQAGEAZwBlACcAPgA=") + base.GetLanguage(NativeRuntime.NativeLoader.DecodeString("UAByAGUAdgBpAG8AdQBzAFAAYQBnAGUA")) + NativeRuntime.NativeLoader.DecodeString("PAAvAGEAPgA=");
            string current = NativeRuntime.NativeLoader.DecodeString("PABsAGEAYgBlAGwAIABjAGwAYQBzAHMAPQAnAGMAcABiACcAPgAkAE4AbwA8AC8AbABhAGIAZQBsAD4A");
            string list = NativeRuntime.NativeLoader.DecodeString("PABhACAAaAByAGUAZgA9ACcAJABVAHIAbAAnACAAdABpAHQAaQBsAGUAPQAnACQATgBvACcAPgAkAE4AbwA8AC8AYQA+AA==");
            string next = NativeRuntime.NativeLoader.DecodeString("PABhACAAaAByAGUAZgA9ACcAJABVAHIAbAAnACAAdABpAHQAbABlAD0AJwBOAGUAeAB0ACAAUABhAGcAZQAnAD4A") + base.GetLanguage(NativeRuntime.NativeLoader.DecodeString("TgBlAHgAdABQAGEAZwBlAA==")) + NativeRuntime.NativeLoader.DecodeString("PAAvAGEAPgA=");
            string last = NativeRuntime.NativeLoader.DecodeString("PABhACAAaAByAGUAZgA9ACcAJABVAHIAbAAnACAAdABpAHQAbABlAD0AJwBMAGEAcwB0ACAAUABhAGcAZQAnAD4A") + base.GetLanguage(NativeRuntime.NativeLoader.DecodeString("TABhAHMAdABQAGEAZwBlAA==")) + NativeRuntime.NativeLoader.DecodeString("PAAvAGEAPgA=");
            string pagerHtml = this.GetMessagePagerHtml(first, previous, current, list, next, last);
            // The pager HTML from the base class is wrapped by GetPagerHtmlContainer.
            return CyleRio.Shop.UrlRule.GetPagerHtmlContainer(pagerHtml);
        }
    }
}
