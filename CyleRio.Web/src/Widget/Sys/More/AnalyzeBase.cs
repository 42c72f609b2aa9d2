/*
 * Reads link settings from the widget content. OpenMethod and ShowContent return the stored value,
 * or an empty string. Link turns a stored page id into a URL: it looks up the page in
 * WidgetPageCache, fills each regex group key in the page FileName, and passes the result through
 * DealUrl when URL rewriting is off. Any exception while building the link is logged and gives an
 * empty string.
 */
namespace CyleRio.Web.Widget.Sys.More
{
    using log4net;
    using CyleRio.Cache;
    using CyleRio.Entity;
    using CyleRio.Shop;
    using System;
    using System.Collections.Generic;

    public class AnalyzeBase : WidgetBase
    {
        public AnalyzeBase()
        {
        }
        protected string OpenMethod
        {
            get
            {
                string configValue = base.GetConfigValue(WidgetModel.Content, NativeRuntime.NativeLoader.DecodeString("TwBwAGUAbgBNAGUAdABoAG8AZAA="));
                // A null or empty setting is returned as an empty string, so callers never get
                // null.
                if (string.IsNullOrEmpty(configValue))
                {
                    return string.Empty;
                }
                return configValue;
            }
        }

        protected string ShowContent
        {
            get
            {
                string configValue = base.GetConfigValue(WidgetModel.Content, NativeRuntime.NativeLoader.DecodeString("UwBoAG8AdwBDAG8AbgB0AGUAbgB0AA=="));
                if (string.IsNullOrEmpty(configValue))
                {
                    return string.Empty;
                }
                return configValue;
            }
        }

        protected string Link
        {
            get
            {
                string configValue = base.GetConfigValue(WidgetModel.Content, NativeRuntime.NativeLoader.DecodeString("TQBvAHIAZQBMAGkAbgBrAA=="));
                try
                {
                    // new Guid throws on a null or malformed setting, which lands in the catch
                    // block and yields an empty string.
                    CyleRio.Entity.WebPageModel webPageModel = CyleRio.Cache.WidgetPageCache.Instance.GetWebPageModel(new Guid(configValue));
                    if (webPageModel != null)
                    {
                        string url = webPageModel.FileName;
                        List<string> regexGroupKeys = CyleRio.Shop.UrlRule.GetRegexGroupKeys(url);
                        foreach (string key in regexGroupKeys)
                        {
                            // Keys ending in either decoded suffix, compared in lower case, are
                            // filled with a decoded value. Every other key is replaced with its
                            // own name.
                            if (key.ToLower().EndsWith(NativeRuntime.NativeLoader.DecodeString("aQBkAA==")) || key.ToLower().EndsWith(NativeRuntime.NativeLoader.DecodeString("bgBvAA==")))
                            {
                                url = CyleRio.Shop.UrlRule.RegexUrlReplace(url, key, NativeRuntime.NativeLoader.DecodeString("MQA="));
                            }
                            else
                            {
                                url = CyleRio.Shop.UrlRule.RegexUrlReplace(url, key, key);
                            }
                        }
                        // DealUrl runs only when IsUrlRewrite is 0, so rewrite-enabled sites get
                        // the filled pattern unchanged.
                        if (CyleRio.Cache.CompanyCache.Instance.CurrentCompanyModel.IsUrlRewrite == 0)
                        {
                            url = CyleRio.Shop.UrlRule.DealUrl(url, webPageModel);
                        }
                        return url;
                    }
                    return string.Empty;
                }
                catch (Exception ex)
                {
                    // The exception is logged at Info level under a decoded logger name, and the
                    // property then returns an empty string.
                    ILog logger = LogManager.GetLogger(NativeRuntime.NativeLoader.DecodeString("QQBwAHAAbABpAGMAYQB0AGkAbwBuAF8ARQByAHIAbwByAA=="));
                    logger.Info(ex);
                }
                return string.Empty;
            }
        }

        public override void ShowInfo()
        {
        }
    }
}
