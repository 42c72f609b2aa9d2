/*
 * Runs end-to-end checks of the page engine's widgets against the running site, using the rows
 * seeded by widgets.sql. Pages are fetched with Get, Box cuts one widget's markup out of a page,
 * and Href follows links found in it. The rewrite flag of site 1 decides whether links are query
 * strings or rewritten paths. Some tests switch it on and leave it on, so the constructor switches
 * it off before each test. Tests that change rows restore them in finally blocks, so later tests
 * still see the seeded data.
 */
using System.Linq;
using System.Net;
using System.Text.RegularExpressions;
using Xunit;

namespace CyleRio.Tests
{
    /// <summary>
    /// The widgets of widgets.sql through the page engine.
    /// </summary>
    [Collection("site")]
    public class WidgetTests
    {
        /// <summary>
        /// With rewriting off, the App value selects the seeded widgets page.
        /// </summary>
        private const string Widgets = "/Default.aspx?App=widgets";
        private readonly Site site;

        public WidgetTests(Site site)
        {
            this.site = site;
            // xUnit builds a new instance for every test, so this runs before each one and undoes
            // an earlier Rewrite(true).
            Rewrite(false);
        }

        private void Rewrite(bool on)
        {
            site.Sql("UPDATE [Company] SET [IsUrlRewrite] = " + (on ? 1 : 0) + " WHERE [Id] = 1");
        }

        /// <summary>The content of a widget's box.</summary>
        private static string Box(string page, string classId)
        {
            // Splitting on the box opening tag leaves each chunk starting with its id. Matching on
            // the id plus its closing quote keeps html2 from also matching an id such as html20.
            // Single fails unless exactly one box has the id, and a chunk runs to the next box, so
            // it may hold trailing page markup.
            return page.Split(new[] { "<div class=\"box\" id=\"" }, System.StringSplitOptions.None).Single(b => b.StartsWith(classId + "\""));
        }

        private static string Href(string html, string text)
        {
            // Takes the first link whose text starts right after the tag with the given text,
            // quoted either way, and decodes entities such as &amp;. Passing 2< picks the pager
            // link whose text is exactly 2.
            return WebUtility.HtmlDecode(Regex.Match(html, "href=['\"]([^'\"]*)['\"][^>]*>" + text).Groups[1].Value);
        }

        [Fact]
        public void EngineShowsThePageWithItsMetaAndOrderedWidgets()
        {
            string page = site.Get(Widgets);
            Assert.Matches("<title>\\s*Widget title\\s*</title>", page);
            Assert.Contains("content=\"widget words\" name=\"keywords\"", page);
            Assert.Contains("content=\"widget text\" name=\"description\"", page);
            // Boxes must appear in the page in the widgets' sort order, compared by where each id
            // first occurs.
            Assert.True(page.IndexOf("id=\"html1\"") < page.IndexOf("id=\"html2\"") && page.IndexOf("id=\"html2\"") < page.IndexOf("id=\"childmenu\""));
            Assert.Contains("<div class=\"title\">Second box</div>", Box(page, "html2"));
            Assert.DoesNotContain("class=\"title\"", Box(page, "html1"));
            Assert.Contains("<em><i>own</i></em>", Box(page, "thirdparty2"));
            // The next request must show the changed template, not the one rendered before. The
            // finally block restores the seeded template for the other tests.
            site.Sql("UPDATE [WebPageWidget] SET [Template] = '<em>new <%= GetValue(\"Code\") %></em>' WHERE [ClassId] = 'thirdparty2'");
            try
            {
                Assert.Contains("<em>new <i>own</i></em>", Box(site.Get(Widgets), "thirdparty2"));
            }
            finally
            {
                site.Sql("UPDATE [WebPageWidget] SET [Template] = '<em><%= GetValue(\"Code\") %></em>' WHERE [ClassId] = 'thirdparty2'");
            }
            Assert.Contains("content=\"The home page\"", site.Get("/"));
        }

        [Fact]
        public void LocationFindsThePageByAppOrByPath()
        {
            // Ancestors appear as links to their folder paths and the current page as plain text.
            // The same links are expected with rewriting off.
            const string tree = " &gt; <a href='/alpha/'>Alpha</a> &gt; <a href='/alpha/beta/'>Beta</a> &gt; Gamma";
            Assert.Contains(" &gt; <a href='/'>Home</a>", Box(site.Get("/Default.aspx?App=index"), "location"));
            Assert.Contains(tree, Box(site.Get("/Default.aspx?App=gamma"), "location"));
            Rewrite(true);
            // With rewriting on, the page is found by its path instead of its App.
            Assert.Contains(tree, Box(site.Get("/alpha/beta/gamma.html"), "location"));
            Assert.Contains(" &gt; <a href='/'>Home</a>", Box(site.Get("/"), "location"));
            Assert.Contains("\"location\"> &gt; <a href='/product/Shoes/1_1.html'>Shoes</a> &gt; Boots<", Box(site.Get("/product/Boots/2_1.html"), "location"));
            // An item page links both of its classes and then shows the item name as text.
            Assert.Contains("\"location\"> &gt; <a href='/product/Shoes/1_1.html'>Shoes</a> &gt; <a href='/product/boots-file/2_1.html'>Boots</a> &gt; Red Boot<", Box(site.Get("/item/5.html"), "location"));
            Assert.Contains("\"location\"> &gt; <a href='/news/3.html'>Tidings</a><", Box(site.Get("/news/3.html"), "location"));
            Assert.Contains("\"location\"> &gt; <a href='/news/3.html'>News</a> &gt; Big story<", Box(site.Get("/article/4.html"), "location"));
            // Unknown ids render an empty breadcrumb rather than an error page.
            foreach (string unknown in new[] { "/article/999.html", "/news/999.html" })
                Assert.Contains("\"location\"></div>", Box(site.Get(unknown), "location"));
            // Adding a page of type ArticleClass puts the article's class, linked to that page's
            // FileName, between News and the title. The finally block deletes it so the seeded
            // tree is back.
            site.Sql("INSERT INTO [WebPage] ([Id], [PageName], [PId], [FileName], [UrlType], [SiteId], [SortIndex], [PageType], [App]) VALUES ('10000000-0000-0000-0000-000000000013', 'Classes', '00000000-0000-0000-0000-000000000000', '/classes.html', 1, 1, 11, 'ArticleClass', 'aclass')");
            try
            {
                Assert.Contains("\"location\"> &gt; <a href='/news/3.html'>News</a> &gt; <a href='/classes.html'>Tidings</a> &gt; Big story<", Box(site.Get("/article/4.html"), "location"));
            }
            finally
            {
                site.Sql("DELETE FROM [WebPage] WHERE [App] = 'aclass'");
            }
        }

        [Fact]
        public void ChildMenuLinksTheChildPages()
        {
            string menu = Box(site.Get(Widgets), "childmenu");
            // A child with an icon shows its image, and one set to open in a new window gets
            // target='_blank'.
            Assert.Contains("<img src='/ico.png'", menu);
            Assert.Contains("href='/Default.aspx?App=beta' target='_blank'>Beta", menu);
            // A child with an external URL links straight to it.
            Assert.Contains("href='http://delta.example/' >Delta", menu);
            Assert.DoesNotContain("Gamma", menu);
            Assert.DoesNotContain("border-style:solid", Box(site.Get(Widgets), "childmenu2"));
            // Design=1 adds the design-mode border to the second menu only on request.
            Assert.Contains("border-style:solid", Box(site.Get(Widgets + "&Design=1"), "childmenu2"));
            Rewrite(true);
            // With rewriting on, the child links use the rewritten folder path.
            Assert.Contains("href='/alpha/beta/' target='_blank'>Beta", Box(site.Get(Widgets), "childmenu"));
        }

        [Fact]
        public void CompanyInfoFriendLinkMessageAndThirdPartyShowTheirData()
        {
            string page = site.Get(Widgets);
            Assert.Contains("<dd>CyleRio Demo Company</dd>", Box(page, "companyinfo"));
            Assert.Contains("<dd>010-12345678</dd>", Box(page, "companyinfo"));
            Assert.Contains("<a href=\"http://shown.example/\" target=\"_blank\"><img src=\"/UserFiles/1/FriendLink/shown.png\"", Box(page, "friendlink"));
            // The hidden link's row is left out of the widget.
            Assert.DoesNotContain("hidden.example", Box(page, "friendlink"));
            Assert.Contains("mailto:owner@example.com", Box(page, "message"));
            Assert.Contains("<div class=\"thirdparty\"><i>third</i></div>", Box(page, "thirdparty"));
        }

        [Fact]
        public void HtmlContentAndSingleAreaShowTheirContentAndDesignHints()
        {
            string page = site.Get(Widgets);
            Assert.Contains("<div class=\"htmlcontent\"><p>Second CyleRio Demo</p></div>", Box(page, "html2"));
            Assert.Contains("<div class=\"singlearea\"><b>Alpha content</b></div>", Box(page, "singlearea"));
            // The second single area has no content and renders an empty div.
            Assert.Contains("<div class=\"singlearea\"></div>", Box(page, "singlearea2"));
            page = site.Get(Widgets + "&Design=1");
            // In design mode, both widgets append a fixed-height placeholder div.
            Assert.Contains("<p>Second CyleRio Demo</p><div style='height:20px", Box(page, "html2"));
            Assert.Contains("<div class=\"singlearea\"><div style='height:27px", Box(page, "singlearea2"));
            // A page type id that no page has still renders an empty area rather than failing.
            site.Sql("UPDATE [WebPageWidget] SET [Content] = 'PageTypeId=10000000-0000-0000-0000-0000000000ff' WHERE [ClassId] = 'singlearea2'");
            try
            {
                Assert.Contains("<div class=\"singlearea\"></div>", Box(site.Get(Widgets), "singlearea2"));
            }
            finally
            {
                site.Sql("UPDATE [WebPageWidget] SET [Content] = '' WHERE [ClassId] = 'singlearea2'");
            }
        }

        [Fact]
        public void JobListPagesAndJobInfoFillsTheHead()
        {
            // Page 1 of the list holds Cook and Driver; Clerk falls on a later page.
            string list = Box(site.Get(Widgets), "joblist");
            Assert.Contains(">Cook</a>", list);
            Assert.Contains(">Driver</a>", list);
            Assert.DoesNotContain("Clerk", list);
            // The second job list is shown without a pager.
            Assert.DoesNotContain("class='pager'", Box(site.Get(Widgets), "joblist2"));
            // Following the list's page 2 link shows Clerk without Cook.
            string second = Box(site.Get(Href(list, "2<")), "joblist");
            Assert.Contains(">Clerk</a>", second);
            Assert.DoesNotContain("Cook", second);

            string job = Href(list, "Driver");
            string info = site.Get(job);
            // The info page builds its title and keywords from the job title and the site name,
            // and its description from the job title alone.
            Assert.Matches("<title>\\s*Driver-CyleRio Demo\\s*</title>", info);
            Assert.Contains("content=\"Driver-CyleRio Demo\" name=\"keywords\"", info);
            Assert.Contains("content=\"Driver\" name=\"description\"", info);
            Assert.Contains("<div class=\"jobcontent\"><p>Drives vans</p></div>", info);
            // Changing the query value 2 to 99 asks for a job that isn't seeded. The page still
            // renders, with an empty heading.
            Assert.Contains("<h1></h1>", site.Get(job.Replace("=2", "=99")));
            Rewrite(true);
            // With rewriting on, the list's link still leads to the Driver page.
            Assert.Contains("<h1>Driver</h1>", site.Get(Href(Box(site.Get(Widgets), "joblist"), "Driver")));
        }

        [Fact]
        public void MessageListFollowsTheAuditSetting()
        {
            string list = Box(site.Get(Widgets), "messagelist");
            Assert.Contains("<b>Hello</b>", list);
            Assert.Contains("<b>Query</b>", list);
            // With audit off, all messages are listed, and Thanks appears only on the second page.
            Assert.Contains("<b>Thanks</b>", Box(site.Get(Href(list, "2<")), "messagelist"));
            // Turning Config_MessageAudit on for site 1 hides Query. The rest fit on one page, so
            // no link follows the current-page label.
            site.Sql("INSERT INTO [Configuration] ([Id], [ConfigurationKey], [ConfigurationValue], [SiteId]) VALUES ('c0000000-0000-0000-0000-000000000001', 'Config_MessageAudit', 'True', 1)");
            try
            {
                list = Box(site.Get(Widgets), "messagelist");
                Assert.Contains("<b>Hello</b>", list);
                Assert.Contains("<b>Thanks</b>", list);
                Assert.DoesNotContain("Query", list);
                Assert.DoesNotContain("class='pager'><label class='cpb'>1</label><a", list);
            }
            finally
            {
                // Removes every configuration row of site 1, which leaves the seeded state only if
                // none existed before.
                site.Sql("DELETE FROM [Configuration] WHERE [SiteId] = 1");
            }
        }

        [Fact]
        public void MoreLinksTheConfiguredPageInBothModes()
        {
            string more = Box(site.Get(Widgets), "more");
            Assert.Contains("target=\"_blank\">More jobs</a>", more);
            // In query mode, the More link opens the Cook job page.
            Assert.Contains("<h1>Cook</h1>", site.Get(Href(more, "More jobs")));
            Rewrite(true);
            // With rewriting on, the same link is written as the rewritten /job/1.html path.
            Assert.Contains("<a class=\"more\" href=\"/job/1.html\" target=\"_blank\">More jobs</a>", Box(site.Get(Widgets), "more"));
        }
    }
}
