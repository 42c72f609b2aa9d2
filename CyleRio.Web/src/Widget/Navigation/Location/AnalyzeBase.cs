/*
 * Builds an HTML breadcrumb trail for the current request and stores it in sLocation when ShowInfo
 * runs. GetLocation first resolves the current web page. With URL rewriting on, it normalizes
 * RawUrl through GetCurrentPath and matches the result against cached page FileNames in
 * FindPageByPath. Otherwise it uses a request value or falls back to the Index page. The page's
 * lowercased type string picks one builder. The builders walk parent links through cached page or
 * product class lists, or load products and documents through BLL objects scoped to SiteId. Each
 * crumb starts with the separator, so a non-empty trail always begins with it.
 */
namespace CyleRio.Web.Widget.Navigation.Location
{
    using CyleRio.BLL;
    using CyleRio.Cache;
    using CyleRio.Entity;
    using CyleRio.Library;
    using CyleRio.Shop;
    using System;
    using System.Collections.Generic;
    using System.Text.RegularExpressions;

    public class AnalyzeBase : WidgetBase
    {
        /// <summary>
        /// Empty when no page is resolved or the chosen builder finds nothing; otherwise an HTML
        /// fragment made of separator-led crumbs.
        /// </summary>
        protected string sLocation;
        /// <summary>
        /// Already HTML-escaped, so it is concatenated straight into markup without further
        /// encoding.
        /// </summary>
        private readonly string separator = " &gt; ";

        public AnalyzeBase()
        {
        }

        public override void ShowInfo()
        {
            // Recomputed on every call, so sLocation is only meaningful after ShowInfo has run.
            this.sLocation = this.GetLocation();
        }

        private string GetLocation()
        {
            string location = "";
            WebPageModel page = null;
            // Only the exact value 1 takes the path-matching branch; any other value, including
            // other non-zero ones, uses the request-value lookup below.
            if (CompanyCache.Instance.CurrentCompanyModel.IsUrlRewrite == 1)
            {
                string path = this.GetCurrentPath();
                page = this.FindPageByPath(path);
            }
            else
            {
                // HttpRequest's indexer searches the query string, form, cookies and server
                // variables in turn, so the value can come from any of them.
                string app = base.Request[NativeRuntime.NativeLoader.DecodeString("QQBwAHAA")];
                if (!string.IsNullOrEmpty(app))
                {
                    page = WidgetPageCache.Instance.GetWebPageModel(app);
                }
                else if (string.Equals(this.GetCurrentPath(), NativeRuntime.NativeLoader.DecodeString("LwBEAGUAZgBhAHUAbAB0AC4AYQBzAHAAeAA="), StringComparison.OrdinalIgnoreCase))
                {
                    page = this.FindPageByType(PageTypeEnum.Index);
                }
            }
            // With no resolved page the trail is the empty string and no builder runs.
            if (page == null)
            {
                return location;
            }
            // Lowercasing makes the type match case-insensitive against the fixed lowercase
            // strings below; any type not listed falls through to GetPagePath.
            string pageType = page.PageType.ToLower();
            if (pageType == NativeRuntime.NativeLoader.DecodeString("aQBuAGQAZQB4AA=="))
            {
                string homeLink = this.separator + NativeRuntime.NativeLoader.DecodeString("PABhACAAaAByAGUAZgA9ACcALwAnAD4A") + page.PageName + NativeRuntime.NativeLoader.DecodeString("PAAvAGEAPgA=");
                location = location + homeLink;
            }
            else if (pageType == NativeRuntime.NativeLoader.DecodeString("cAByAG8AZAB1AGMAdABsAGkAcwB0AA=="))
            {
                location = location + this.GetProductListLocation();
            }
            else if (pageType == NativeRuntime.NativeLoader.DecodeString("cAByAG8AZAB1AGMAdABpAG4AZgBvAA=="))
            {
                location = location + this.GetProductInfoLocation();
            }
            else if (pageType == NativeRuntime.NativeLoader.DecodeString("YQByAHQAaQBjAGwAZQBsAGkAcwB0AA=="))
            {
                location = location + this.GetArticleListLocation();
            }
            else if (pageType == NativeRuntime.NativeLoader.DecodeString("YQByAHQAaQBjAGwAZQBpAG4AZgBvAA=="))
            {
                location = location + this.GetArticleInfoLocation();
            }
            else
            {
                // GetPagePath starts from base.PageId, not from the page variable resolved above.
                location = location + this.GetPagePath();
            }
            return location;
        }

        /// <summary>
        /// Finds the page whose Id equals base.PageId and uses its name as an unlinked last crumb.
        /// It then follows PId upward, prepending a linked crumb per ancestor until PId is
        /// Guid.Empty or the parent is not in the cache. Example: C with parent B, and B with
        /// parent A whose PId is empty, yields separator+link(A)+separator+link(B)+separator+"C".
        /// Each level rescans the whole list, so the cost is depth times list size.
        /// </summary>
        private string GetPagePath()
        {
            string path = "";
            Guid parentId = Guid.Empty;
            List<WebPageModel> pages = WidgetPageCache.Instance.CacheData;
            foreach (WebPageModel page in pages)
            {
                if (page.Id == base.PageId)
                {
                    path = this.separator + page.PageName;
                    parentId = page.PId;
                    break;
                }
            }
            // If base.PageId is not in the cache, parentId stays empty and the method returns an
            // empty string.
            while (parentId != Guid.Empty)
            {
                Guid currentId = parentId;
                // Clearing parentId before the scan makes the loop stop when the parent id is
                // missing from the cache, instead of repeating the same lookup.
                parentId = Guid.Empty;
                foreach (WebPageModel page in pages)
                {
                    if (page.Id == currentId)
                    {
                        // Passing Custom with Guid.Empty skips the model class lookup in
                        // DealPageUrl, so only placeholder substitution applies to the FileName.
                        path = this.separator + NativeRuntime.NativeLoader.DecodeString("PABhACAAaAByAGUAZgA9ACcA") + this.DealPageUrl(page.FileName, PageTypeEnum.Custom, Guid.Empty) + NativeRuntime.NativeLoader.DecodeString("JwA+AA==") + page.PageName + NativeRuntime.NativeLoader.DecodeString("PAAvAGEAPgA=") + path;
                        parentId = page.PId;
                        break;
                    }
                }
            }
            return path;
        }

        /// <summary>
        /// Only ArticleList and ArticleClass load a model class by modelClassId, supplying its SId
        /// and Name. Other types keep 0 and an empty name. Placeholder filling runs only when url
        /// contains a fixed marker; otherwise url is returned unchanged. One placeholder gets a
        /// fixed value, one the URL-encoded class name, and one the class SId.
        /// </summary>
        private string DealPageUrl(string url, PageTypeEnum pageType, Guid modelClassId)
        {
            int classSId = 0;
            string className = string.Empty;
            if (pageType == PageTypeEnum.ArticleList || pageType == PageTypeEnum.ArticleClass)
            {
                ModelClassBLL modelClassBll = new ModelClassBLL();
                ModelClassModel modelClass = modelClassBll.GetModel(modelClassId);
                classSId = modelClass.SId;
                className = modelClass.Name;
            }
            if (url.Contains(NativeRuntime.NativeLoader.DecodeString("PwA8AA==")))
            {
                url = UrlRule.RegexUrlReplace(url, NativeRuntime.NativeLoader.DecodeString("UABhAGcAZQBOAG8A"), NativeRuntime.NativeLoader.DecodeString("MQA="));
                url = UrlRule.RegexUrlReplace(url, NativeRuntime.NativeLoader.DecodeString("TQBvAGQAZQBsAEMAbABhAHMAcwBOAGEAbQBlAA=="), UrlRule.UrlEncode(className));
                url = UrlRule.RegexUrlReplace(url, NativeRuntime.NativeLoader.DecodeString("bQBvAGQAZQBsAEMAbABhAHMAcwBJAGQA"), classSId.ToString());
                // After the known placeholders are filled, every remaining group key is replaced
                // by its own name, so no unresolved group syntax stays in the link.
                List<string> regexGroupKeys = UrlRule.GetRegexGroupKeys(url);
                foreach (string key in regexGroupKeys)
                {
                    url = UrlRule.RegexUrlReplace(url, key, key);
                }
                url = url.Replace(NativeRuntime.NativeLoader.DecodeString("LwAvAA=="), NativeRuntime.NativeLoader.DecodeString("LwA="));
            }
            return url;
        }

        /// <summary>
        /// Fills the class-name placeholder with the URL-encoded FileName when set, otherwise with
        /// the URL-encoded Name. It also fills the class-id placeholder with SId and one more
        /// placeholder with a fixed value. The caller passes the template from
        /// UrlRule.GetProductListUrl.
        /// </summary>
        private string DealProductClassUrl(string url, ProductClassModel productClass)
        {
            if (!string.IsNullOrEmpty(productClass.FileName))
            {
                url = UrlRule.RegexUrlReplace(url, NativeRuntime.NativeLoader.DecodeString("UAByAG8AZAB1AGMAdABDAGwAYQBzAHMATgBhAG0AZQA="), UrlRule.UrlEncode(productClass.FileName));
            }
            else
            {
                url = UrlRule.RegexUrlReplace(url, NativeRuntime.NativeLoader.DecodeString("UAByAG8AZAB1AGMAdABDAGwAYQBzAHMATgBhAG0AZQA="), UrlRule.UrlEncode(productClass.Name));
            }
            url = UrlRule.RegexUrlReplace(url, NativeRuntime.NativeLoader.DecodeString("UAByAG8AZAB1AGMAdABDAGwAYQBzAHMASQBkAA=="), productClass.SId.ToString());
            url = UrlRule.RegexUrlReplace(url, NativeRuntime.NativeLoader.DecodeString("UABhAGcAZQBOAG8A"), NativeRuntime.NativeLoader.DecodeString("MQA="));
            return url;
        }

        /// <summary>
        /// Builds the trail for a product list page from a class key in the request. The current
        /// class is shown unlinked and each ancestor is linked, found by walking ParentId through
        /// the cached classes. A missing key returns an empty string before any lookup.
        /// </summary>
        private string GetProductListLocation()
        {
            if (string.IsNullOrEmpty(base.Request[NativeRuntime.NativeLoader.DecodeString("UAByAG8AZAB1AGMAdABDAGwAYQBzAHMASQBkAA==")]))
            {
                return "";
            }
            string location = "";
            Guid classId = Guid.Empty;
            string classKey = base.Request[NativeRuntime.NativeLoader.DecodeString("UAByAG8AZAB1AGMAdABDAGwAYQBzAHMASQBkAA==")];
            // The raw request value is passed through StringHelper.GetSafeValue before it reaches
            // ProductClassBLL.GetModel.
            classKey = StringHelper.GetSafeValue(classKey, true);
            ProductClassBLL productClassBll = new ProductClassBLL();
            ProductClassModel currentClass = productClassBll.GetModel(classKey, base.SiteId);
            // When no class is found, classId stays Guid.Empty, and the scan below only matches a
            // cached class whose Id is also empty.
            if (currentClass != null)
            {
                classId = currentClass.Id;
            }
            Guid parentId = Guid.Empty;
            List<ProductClassModel> classes = ProductClassCache.Instance.CacheData;
            foreach (ProductClassModel productClass in classes)
            {
                if (productClass.Id == classId)
                {
                    location = this.separator + productClass.Name;
                    parentId = productClass.ParentId;
                    break;
                }
            }
            while (parentId != Guid.Empty)
            {
                Guid currentId = parentId;
                // Same early-stop reset as in GetPagePath: a parent missing from the cache ends
                // the walk.
                parentId = Guid.Empty;
                foreach (ProductClassModel productClass in classes)
                {
                    if (productClass.Id == currentId)
                    {
                        string url = this.DealProductClassUrl(UrlRule.GetProductListUrl(base.SiteId, productClass), productClass);
                        location = this.separator + NativeRuntime.NativeLoader.DecodeString("PABhACAAaAByAGUAZgA9ACcA") + url + NativeRuntime.NativeLoader.DecodeString("JwA+AA==") + productClass.Name + NativeRuntime.NativeLoader.DecodeString("PAAvAGEAPgA=") + location;
                        parentId = productClass.ParentId;
                        break;
                    }
                }
            }
            return location;
        }

        /// <summary>
        /// Builds the trail for a product page. Unlike the list trail, the product's own class is
        /// linked too, and the product name is appended last without a link. Example: a product in
        /// Shoes, whose parent is Apparel, yields
        /// separator+link(Apparel)+separator+link(Shoes)+separator+product name.
        /// </summary>
        private string GetProductInfoLocation()
        {
            if (string.IsNullOrEmpty(base.Request[NativeRuntime.NativeLoader.DecodeString("UAByAG8AZAB1AGMAdABJAGQA")]))
            {
                return "";
            }
            string location = "";
            // int.Parse throws on a value that is not an integer, so such a request raises an
            // exception instead of producing an empty trail.
            int productId = int.Parse(base.Request[NativeRuntime.NativeLoader.DecodeString("UAByAG8AZAB1AGMAdABJAGQA")]);
            ProductBLL productBll = new ProductBLL();
            ProductModel product = productBll.GetModel(productId, base.SiteId);
            // An unknown product id, or a product belonging to another site, yields an empty
            // trail.
            if (product == null)
            {
                return "";
            }
            Guid parentId = Guid.Empty;
            List<ProductClassModel> classes = ProductClassCache.Instance.CacheData;
            // If the product's class is not in the cache, no class crumbs are added, but the
            // product name is still appended.
            foreach (ProductClassModel productClass in classes)
            {
                if (productClass.Id == product.ProductClassId)
                {
                    string url = this.DealProductClassUrl(UrlRule.GetProductListUrl(base.SiteId, productClass), productClass);
                    location = this.separator + NativeRuntime.NativeLoader.DecodeString("PABhACAAaAByAGUAZgA9ACcA") + url + NativeRuntime.NativeLoader.DecodeString("JwA+AA==") + productClass.Name + NativeRuntime.NativeLoader.DecodeString("PAAvAGEAPgA=");
                    parentId = productClass.ParentId;
                    break;
                }
            }
            while (parentId != Guid.Empty)
            {
                Guid currentId = parentId;
                parentId = Guid.Empty;
                foreach (ProductClassModel productClass in classes)
                {
                    if (productClass.Id == currentId)
                    {
                        string url = this.DealProductClassUrl(UrlRule.GetProductListUrl(base.SiteId, productClass), productClass);
                        location = this.separator + NativeRuntime.NativeLoader.DecodeString("PABhACAAaAByAGUAZgA9ACcA") + url + NativeRuntime.NativeLoader.DecodeString("JwA+AA==") + productClass.Name + NativeRuntime.NativeLoader.DecodeString("PAAvAGEAPgA=") + location;
                        parentId = productClass.ParentId;
                        break;
                    }
                }
            }
            location = location + this.separator + product.Product;
            return location;
        }

        /// <summary>
        /// Produces a single linked crumb for the model class, using its FileName as the href with
        /// no placeholder processing and no parent walk. int.Parse throws on a non-integer request
        /// value.
        /// </summary>
        private string GetArticleListLocation()
        {
            if (string.IsNullOrEmpty(base.Request[NativeRuntime.NativeLoader.DecodeString("TQBvAGQAZQBsAEMAbABhAHMAcwBJAGQA")]))
            {
                return "";
            }
            int modelClassId = int.Parse(base.Request[NativeRuntime.NativeLoader.DecodeString("TQBvAGQAZQBsAEMAbABhAHMAcwBJAGQA")]);
            ModelClassBLL modelClassBll = new ModelClassBLL();
            ModelClassModel modelClass = modelClassBll.GetModel(modelClassId, base.SiteId);
            // An unknown model class id or a class from another site gives an empty trail.
            if (modelClass == null)
            {
                return "";
            }
            return this.separator + NativeRuntime.NativeLoader.DecodeString("PABhACAAaAByAGUAZgA9ACcA") + modelClass.FileName + NativeRuntime.NativeLoader.DecodeString("JwA+AA==") + modelClass.Name + NativeRuntime.NativeLoader.DecodeString("PAAvAGEAPgA=");
        }

        /// <summary>
        /// When both page types exist, the list crumb comes first, then the class crumb, then the
        /// title. The class crumb shows the document's class name, not the page name.
        /// </summary>
        private string GetArticleInfoLocation()
        {
            if (string.IsNullOrEmpty(base.Request[NativeRuntime.NativeLoader.DecodeString("QQByAHQAaQBjAGwAZQBJAGQA")]))
            {
                return "";
            }
            string location = "";
            int articleId = int.Parse(base.Request[NativeRuntime.NativeLoader.DecodeString("QQByAHQAaQBjAGwAZQBJAGQA")]);
            ModelDocumentBLL documentBll = new ModelDocumentBLL();
            ModelDocumentModel document = documentBll.GetModel(articleId, base.SiteId);
            // An unknown article id or an article from another site gives an empty trail.
            if (document == null)
            {
                return "";
            }
            // FindPageByType returns the first cached page of that type; when none exists this
            // crumb is skipped and the trail starts at the class crumb.
            WebPageModel page = this.FindPageByType(PageTypeEnum.ArticleList);
            if (page != null)
            {
                // The URL comes from CompanyCache's current site id, while the document was loaded
                // with base.SiteId.
                string url = UrlRule.GetWebPageUrl(CompanyCache.Instance.CurrentSiteId, PageTypeEnum.ArticleList);
                location = this.separator + NativeRuntime.NativeLoader.DecodeString("PABhACAAaAByAGUAZgA9ACcA") + this.DealPageUrl(url, PageTypeEnum.ArticleList, document.ModelClassId) + NativeRuntime.NativeLoader.DecodeString("JwA+AA==") + page.PageName + NativeRuntime.NativeLoader.DecodeString("PAAvAGEAPgA=");
            }
            page = this.FindPageByType(PageTypeEnum.ArticleClass);
            if (page != null)
            {
                string url = UrlRule.GetWebPageUrl(CompanyCache.Instance.CurrentSiteId, PageTypeEnum.ArticleClass);
                location = location + this.separator + NativeRuntime.NativeLoader.DecodeString("PABhACAAaAByAGUAZgA9ACcA") + this.DealPageUrl(url, PageTypeEnum.ArticleClass, document.ModelClassId) + NativeRuntime.NativeLoader.DecodeString("JwA+AA==") + document.ModelClassName + NativeRuntime.NativeLoader.DecodeString("PAAvAGEAPgA=");
            }
            // The title is appended without a link and without HTML encoding, so it always ends
            // the trail.
            location = location + this.separator + document.Title;
            return location;
        }

        /// <summary>
        /// Normalizes RawUrl into the form compared against page FileNames. It cuts off everything
        /// from the first occurrence of a fixed marker and swaps one exact value for a default
        /// name. It appends a fixed suffix when the last segment lacks a certain character.
        /// Anything that then fails the allowed-shape checks, or contains a fixed excluded segment,
        /// returns empty.
        /// </summary>
        private string GetCurrentPath()
        {
            string path = base.Request.RawUrl;
            if (path.Contains(NativeRuntime.NativeLoader.DecodeString("PwA=")))
            {
                path = path.Remove(path.IndexOf(NativeRuntime.NativeLoader.DecodeString("PwA=")));
            }
            path = (path == NativeRuntime.NativeLoader.DecodeString("LwA=")) ? NativeRuntime.NativeLoader.DecodeString("ZABlAGYAYQB1AGwAdAAuAGEAcwBwAHgA") : path;
            // Only paths that do not already end with the suffix have their last segment
            // inspected; the segment is the text after the last suffix occurrence.
            if (!path.EndsWith(NativeRuntime.NativeLoader.DecodeString("LwA=")))
            {
                string lastSegment = path.Substring(path.LastIndexOf(NativeRuntime.NativeLoader.DecodeString("LwA=")) + 1);
                if (!lastSegment.Contains(NativeRuntime.NativeLoader.DecodeString("LgA=")))
                {
                    path = path + NativeRuntime.NativeLoader.DecodeString("LwA=");
                }
            }
            // An empty return cannot match any non-empty FileName pattern in FindPageByPath, so
            // resolution falls through to its query-string lookup.
            if (!path.Contains(NativeRuntime.NativeLoader.DecodeString("LgBhAHMAcAB4AA==")) && !path.EndsWith(NativeRuntime.NativeLoader.DecodeString("LwA=")) && !path.Contains(NativeRuntime.NativeLoader.DecodeString("LgBoAHQAbQA=")))
            {
                return "";
            }
            if (path.Contains(NativeRuntime.NativeLoader.DecodeString("LwBBAGQAbQBpAG4ALwA=")))
            {
                return "";
            }
            return path;
        }

        /// <summary>
        /// Each cached page with a non-empty FileName gets a leading prefix added if missing, then
        /// becomes a case-insensitive regex anchored at both ends. The first match in cache order
        /// wins. FileName is inserted unescaped, so any regex metacharacters in it act as pattern
        /// syntax.
        /// </summary>
        private WebPageModel FindPageByPath(string path)
        {
            // One exact path, compared ignoring case, is first mapped to another fixed value
            // before matching.
            if (string.Equals(path, NativeRuntime.NativeLoader.DecodeString("LwBkAGUAZgBhAHUAbAB0AC4AYQBzAHAAeAA="), StringComparison.OrdinalIgnoreCase))
            {
                path = NativeRuntime.NativeLoader.DecodeString("LwA=");
            }
            List<WebPageModel> pages = WidgetPageCache.Instance.CacheData;
            foreach (WebPageModel page in pages)
            {
                if (!string.IsNullOrEmpty(page.FileName))
                {
                    string fileName = (page.FileName.IndexOf(NativeRuntime.NativeLoader.DecodeString("LwA=")) == 0) ? page.FileName : (NativeRuntime.NativeLoader.DecodeString("LwA=") + page.FileName);
                    if (Regex.IsMatch(path, NativeRuntime.NativeLoader.DecodeString("XgA=") + fileName + NativeRuntime.NativeLoader.DecodeString("JAA="), RegexOptions.IgnoreCase | RegexOptions.Compiled))
                    {
                        return page;
                    }
                }
            }
            // Fallback when no FileName matches: a fixed key read from base.QueryString through
            // GetConfigValue is looked up in the page cache; null results if that also fails.
            if (!string.IsNullOrEmpty(base.GetConfigValue(base.QueryString, NativeRuntime.NativeLoader.DecodeString("QQBwAHAA"))))
            {
                string app = base.GetConfigValue(base.QueryString, NativeRuntime.NativeLoader.DecodeString("QQBwAHAA"));
                WebPageModel appPage = WidgetPageCache.Instance.GetWebPageModel(app);
                if (appPage != null)
                {
                    return appPage;
                }
            }
            return null;
        }

        /// <summary>
        /// Compares each page's lowercased PageType string with the lowercased enum name and
        /// returns the first match in cache order, or null.
        /// </summary>
        private WebPageModel FindPageByType(PageTypeEnum pageType)
        {
            List<WebPageModel> pages = WidgetPageCache.Instance.CacheData;
            foreach (WebPageModel page in pages)
            {
                if (page.PageType.ToLower() == pageType.ToString().ToLower())
                {
                    return page;
                }
            }
            return null;
        }
    }
}
