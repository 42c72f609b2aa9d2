/*
 * Checks the shop library against the shared database. URL rule patterns are filled in and read
 * back into query strings, and filter values are bound as parameters, with values that don't fit
 * their type dropped. Language packs stay cached until they are reloaded, widget controls get
 * their directive header, and template tags are filled from a company record. The collection
 * attribute runs these tests one at a time with the other tests in that collection.
 */
using System.Collections.Generic;
using System.Data;
using System.IO;
using CyleRio.BLL;
using CyleRio.Entity;
using CyleRio.Library;
using CyleRio.Shop;
using CyleRio.Template;
using Xunit;

namespace CyleRio.Tests
{
    [Collection("database")]
    public class ShopTests
    {
        /// <summary>
        /// The groups are listed in the order GetRegexGroupKeys must return them. The escaped \.
        /// before html is not a group, so it survives replacement and the filled URL still ends in
        /// \.html.
        /// </summary>
        private const string ClassPattern = @"/product/(?<ProductClassName>[^/]+)/(?<ProductClassId>(\d+))_(?<PageNo>\d+)\.html";

        [Fact]
        public void UrlRuleFillsAndReadsGroups()
        {
            Assert.Equal(new List<string> { "ProductClassName", "ProductClassId", "PageNo" }, UrlRule.GetRegexGroupKeys(ClassPattern));
            // Each call swaps the whole named group for the value. Three calls turn the pattern
            // into a URL, and the space in the class name is encoded to %20 first.
            string url = UrlRule.RegexUrlReplace(ClassPattern, "ProductClassId", "5");
            url = UrlRule.RegexUrlReplace(url, "ProductClassName", UrlRule.UrlEncode("red shoes"));
            url = UrlRule.RegexUrlReplace(url, "PageNo", "2");
            Assert.Equal(@"/product/red%20shoes/5_2\.html", url);

            WebPageModel page = new WebPageModel { App = "plist", FileName = ClassPattern };
            // DealUrl matches the path against the page's FileName pattern and appends each named
            // group after App, in group order. An empty path adds only App.
            Assert.Equal("/Default.aspx?App=plist&ProductClassName=shoes&ProductClassId=5&PageNo=2", UrlRule.DealUrl("/product/shoes/5_2.html", page));
            Assert.Equal("/Default.aspx?App=plist", UrlRule.DealUrl("", page));
        }

        [Fact]
        public void FilterValuesAreBoundAsParameters()
        {
            FriendLinkBLL bll = new FriendLinkBLL();
            // The apostrophes show the value is bound, not spliced into the SQL: Like on O'Brien
            // matches only the first of the two rows.
            bll.Add(new FriendLinkModel { WebName = "O'Brien's", SiteId = 11 });
            bll.Add(new FriendLinkModel { WebName = "Other", SiteId = 11 });
            int count = 0;
            string filter = "SiteId = 11" + FilterHelper.AddFilter("WebName", "O'Brien", DbType.String, CompareOption.Like);
            Assert.Equal("O'Brien's", Assert.Single(bll.GetList(10, 1, ref count, filter, "Id desc")).WebName);
            // A value that can't be parsed as its DbType, or is only whitespace, adds no clause
            // and returns an empty string.
            Assert.Equal("", FilterHelper.AddFilter("AuditState", "two", DbType.Int32, CompareOption.Equal));
            Assert.Equal("", FilterHelper.AddFilter("WebName", " ", DbType.String, CompareOption.Like));
        }

        [Fact]
        public void LanguagePackIsCachedUntilUpdated()
        {
            string file = Common.GetMapPath("~/config/Language/test-pack.xml");
            Directory.CreateDirectory(Path.GetDirectoryName(file));
            File.WriteAllText(file, "<Language><nextpage Desc=\"next\">Next</nextpage></Language>");
            // The first read caches the pack, and keys match regardless of case, so NextPage finds
            // the nextpage element.
            Assert.Equal("Next", LanguagePack.GetValue("test-pack", "NextPage"));
            File.WriteAllText(file, "<Language><nextpage Desc=\"next\">Onward</nextpage></Language>");
            // The rewritten file is not seen until UpdateLanguage reloads the pack.
            Assert.Equal("Next", LanguagePack.GetValue("test-pack", "nextpage"));
            LanguagePack.UpdateLanguage("test-pack");
            Assert.Equal("Onward", LanguagePack.GetValue("test-pack", "nextpage"));
            // An unknown key gives an empty string, not null.
            Assert.Equal("", LanguagePack.GetValue("test-pack", "missing"));
        }

        [Fact]
        public void ShopPageTemplateMakesTheWidgetControl()
        {
            string control = new ShopPageTemplate().GetTemplate("default", "Sys/More", "<b><%= Link %></b>", 0);
            // The widget path Sys/More becomes the dotted namespace of the AnalyzeBase class in
            // the Control directive, and the given body follows unchanged.
            Assert.StartsWith("<%@ Control Language=\"C#\" Inherits=\"CyleRio.Web.Widget.Sys.More.AnalyzeBase\" %>", control);
            Assert.EndsWith("<b><%= Link %></b>", control);
            Assert.Null(ShopPageTemplate.GetTemplateVarList("", "default"));
        }

        [Fact]
        public void TemplateTagsAreReplaced()
        {
            Assert.Equal("Job: Cook", AnalyzeTemplate.ReplaceStringTag("Job: {$title}", "title", "Cook"));
            // The company with Id 55 supplies SiteName and Tel for site 55. A tag with no matching
            // field, {$none}, is left as it is.
            new CompanyModel { Id = 55, SiteName = "Shop55", Tel = "555" }.Insert();
            Assert.Equal("<b>Shop55</b> 555 {$none}", AnalyzeTemplate.ReplaceCyleRioTag("<b>{$SiteName}</b> {$Tel} {$none}", 55));
        }
    }
}
