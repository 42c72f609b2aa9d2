/*
 * Drives the Admin/Sys pages through the shared Site fixture as a browser would: GET a page, post
 * back one control's event from that page's HTML with chosen form fields and an optional upload,
 * then read the answer as script alerts, a "Location: " redirect line, or grid rows split by
 * Site.Rows. Tests add rows through the edit page or with raw SQL and then search by a name
 * prefix, so rows left by other tests stay out of their counts.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using Xunit;

namespace CyleRio.Tests
{
    /// <summary>
    /// Classes in one xUnit collection share its fixture and never run in parallel with each other.
    /// </summary>
    [Collection("site")]
    public class AdminTests
    {
        private const string Edit = "/Admin/Sys/FriendLinkEdit.aspx";
        private const string List = "/Admin/Sys/FriendLinkList.aspx";
        /// <summary>
        /// 2000 bytes; the file list below shows it as 2KB.
        /// </summary>
        private static readonly byte[] Image = Enumerable.Repeat((byte)7, 2000).ToArray();
        private readonly Site site;

        public AdminTests(Site site)
        {
            this.site = site;
        }

        /// <summary>
        /// Each call GETs path afresh and posts btnSave from it; given an edit address carrying an
        /// Id, it updates that link instead of adding one.
        /// </summary>
        private string SaveLink(string path, string name, string url, byte[] image = null, string fileName = "logo.png")
        {
            return site.PostBack(path, site.Get(path), "btnSave", new Dictionary<string, string> { { "txtWebName", name }, { "txtWebUrl", url } }, "fileupFriendLink", image, fileName);
        }

        private string Search(string name, string auditState = "")
        {
            return site.PostBack(List, site.Get(List), "btnSearch", new Dictionary<string, string> { { "txtWebName", name }, { "ddlAuditState", auditState } });
        }

        /// <summary>The address of the edit page of a listed link, from its edit command.</summary>
        private string EditAddress(string listPage, int row)
        {
            // GridView data rows start at ctl02, so row 0 gives GridView1$ctl02$lbtnEdit; this
            // single-digit form fits rows 0 to 7 only. The redirect's address is what is returned.
            return site.PostBack(List, listPage, "GridView1$ctl0" + (row + 2) + "$lbtnEdit").Replace("Location: ", "");
        }

        [Fact]
        public void FriendLinkEditAddsEditsAndRejects()
        {
            Assert.Contains("location.href='FriendLinkList.aspx'", SaveLink(Edit, "Edit-A", "http://a.example/"));
            Assert.Contains("location.href='FriendLinkList.aspx'", SaveLink(Edit, "Edit-B", "http://b.example/", Image));
            // Empty name, blank URL, malformed URL, a 31-character name and a .txt upload must
            // each alert and not redirect.
            foreach (string rejected in new[] { SaveLink(Edit, "", "http://c.example/"), SaveLink(Edit, "Edit-C", " "), SaveLink(Edit, "Edit-D", "not a url"), SaveLink(Edit, new string('x', 31), "http://e.example/"), SaveLink(Edit, "Edit-F", "http://f.example/", Image, "logo.txt") })
            {
                Assert.Contains("alert(", rejected);
                Assert.DoesNotContain("location.href", rejected);
            }
            // Only the two valid saves are listed; names are sorted since the grid's order is not
            // checked.
            string list = Search("Edit-");
            Assert.Equal(new[] { "Edit-A", "Edit-B" }, Site.Rows(list).Select(r => r[1]).OrderBy(n => n));

            string address = EditAddress(list, Site.Rows(list).FindIndex(r => r[1] == "Edit-B"));
            string editPage = site.Get(address);
            Assert.Contains("value=\"Edit-B\"", editPage);
            Assert.Contains("/UserFiles/1/FriendLink/", editPage);
            // Saving from the edit address renames the link in place: still two rows, B2 replacing
            // B.
            SaveLink(address, "Edit-B2", "http://b2.example/");
            Assert.Equal(new[] { "Edit-A", "Edit-B2" }, Site.Rows(Search("Edit-")).Select(r => r[1]).OrderBy(n => n));
            Assert.Equal("Location: /Admin/Sys/FriendLinkList.aspx", site.PostBack(address, editPage, "btnBack"));
        }

        [Fact]
        public void FriendLinkListSearchesAuditsAndDeletes()
        {
            foreach (string name in new[] { "List-1", "List-2", "List-3" })
                SaveLink(Edit, name, "http://list.example/");
            string list = Search("List-");
            Assert.Equal(3, Site.Rows(list).Count);
            Assert.Matches("<span class=\"info\">[^<]*3", list);
            // A new link offers Freeze and not Audit; freezing the first row swaps in Audit and
            // puts it under state "2".
            Assert.Matches("lbtnFreeze[^>]*>[^<]+</a>", list);
            Assert.DoesNotContain("lbtnAudit", list);

            list = site.PostBack(List, list, "GridView1$ctl02$lbtnFreeze");
            Assert.Contains("GridView1$ctl02$lbtnAudit", list);
            Assert.Single(Site.Rows(Search("List-", "2")));
            string stateFrozen = Site.Rows(list)[0][4];
            // Auditing changes the state text in column 4, and the row leaves state "2".
            list = site.PostBack(List, list, "GridView1$ctl02$lbtnAudit");
            Assert.NotEqual(stateFrozen, Site.Rows(list)[0][4]);
            Assert.Empty(Site.Rows(Search("List-", "2")));

            // The three rows sit an hour before the start day, at its first moment, and a day
            // after the end day, so only Range-inside falls in the searched range.
            site.Sql("INSERT INTO [FriendLink] ([Id], [WebName], [CreateDate], [SiteId], [AuditState]) VALUES ('b1000000-0000-0000-0000-000000000001', 'Range-before', '2025-03-21 23:00:00', 1, 0), ('b1000000-0000-0000-0000-000000000002', 'Range-inside', '2025-03-22 00:00:00', 1, 0), ('b1000000-0000-0000-0000-000000000003', 'Range-after', '2025-04-04 00:00:00', 1, 0)");
            list = site.PostBack(List, site.Get(List), "btnSearch", new Dictionary<string, string> { { "txtWebName", "Range-" }, { "txtUpDateStart", "2025-03-22" }, { "txtUpDateEnd", "2025-04-03" } });
            Assert.Equal("Range-inside", Assert.Single(Site.Rows(list))[1]);

            list = Search("List-");
            string none = site.PostBack(List, list, "btnDelete");
            Assert.Contains("alert(", none);
            Assert.Equal(3, Site.Rows(none).Count);
            // Ticking chkItem in rows ctl02 and ctl03 of the page from the last search deletes two
            // of the three.
            list = site.PostBack(List, list, "btnDelete", new Dictionary<string, string> { { "GridView1$ctl02$chkItem", "on" }, { "GridView1$ctl03$chkItem", "on" } });
            Assert.Single(Site.Rows(Search("List-")));
            site.PostBack(List, Search("List-"), "GridView1$ctl02$lbtnDel");
            Assert.Empty(Site.Rows(Search("List-")));
        }

        [Fact]
        public void FileManagerListShowsDeletesAndPurges()
        {
            SaveLink(Edit, "File-A", "http://file.example/", Image);
            string address = EditAddress(Search("File-A"), 0);
            // The edit address ends in Id=<link id>, and the stored file paths include that id.
            string id = Regex.Match(address, "Id=(.*)$").Groups[1].Value;
            // Saving again with a 5000-byte image adds a second file record for the link.
            SaveLink(address, "File-A", "http://file.example/", Enumerable.Repeat((byte)1, 5000).ToArray());

            List<string[]> rows = Site.Rows(site.Get("/Admin/Sys/FileManagerList.aspx")).Where(r => r[0].Contains(id)).ToList();
            Assert.Equal(2, rows.Count);
            Assert.NotEqual(rows[0][1], rows[1][1]);
            Assert.Equal(rows[0][2], rows[1][2]);
            Assert.Equal(new[] { "2KB", "5KB" }, rows.Select(r => r[3]).OrderBy(s => s));
            string kept = rows.Single(r => r[3] == "5KB")[0];

            // A deleted-flagged file of site 2 must survive the purge: exactly one such row is
            // left.
            site.Sql("INSERT INTO [FileManager] ([Id], [Path], [IsDelete], [SiteId]) VALUES ('c1000000-0000-0000-0000-000000000001', '/UserFiles/2/x.png', 1, 2)");
            string page = site.PostBack("/Admin/Sys/FileManagerList.aspx", site.Get("/Admin/Sys/FileManagerList.aspx"), "btnDelete");
            Assert.Equal(1, site.Sql("DELETE FROM [FileManager] WHERE [SiteId] = 2"));
            rows = Site.Rows(page).Where(r => r[0].Contains(id)).ToList();
            Assert.Equal(kept, Assert.Single(rows)[0]);
            string file = Path.Combine(Site.WebRoot, kept.Substring(2));
            Assert.True(File.Exists(file));
            int row = Site.Rows(page).FindIndex(r => r[0] == kept);
            // Here the row number is padded to two digits, so any row works; deleting removes the
            // record and the file on disk.
            page = site.PostBack("/Admin/Sys/FileManagerList.aspx", page, "GridView1$ctl" + (row + 2).ToString("00") + "$lbtnDel");
            Assert.DoesNotContain(kept, page);
            Assert.False(File.Exists(file));
        }

        [Fact]
        public void LanguagePackShowsSavesAndRefreshesAPack()
        {
            const string Path = "/Admin/Sys/LanguagePack.aspx";
            // The test rewrites the real zh-cn pack, so finally restores the text read here.
            string file = System.IO.Path.Combine(Site.WebRoot, "config", "Language", "zh-cn.xml");
            string original = File.ReadAllText(file);
            try
            {
                string page = site.Get(Path);
                // The third grid row holds the key nextpage; its value box is
                // GridView1$ctl04$txtValue.
                Assert.Equal("nextpage", Site.Rows(page)[2][1]);
                Assert.Contains("value=\"First\"", site.PostBack(Path, page, "ddlLanguage", new Dictionary<string, string> { { "ddlLanguage", "en-us" } }));
                Assert.Contains("alert(", site.PostBack(Path, page, "btnSave", new Dictionary<string, string> { { "GridView1$ctl04$txtValue", "Onward" } }));
                Assert.Contains(">Onward</nextpage>", File.ReadAllText(file));
                Assert.Contains(">Onward</a>", site.Get("/Default.aspx?App=widgets"));
                // The file is put back first so that btnCache reloads the original text, after
                // which Onward is gone.
                File.WriteAllText(file, original);
                site.PostBack(Path, page, "btnCache");
                Assert.DoesNotContain("Onward", site.Get("/Default.aspx?App=widgets"));
            }
            finally
            {
                File.WriteAllText(file, original);
            }
        }

        [Fact]
        public void AnotherOwnersSiteGetsTheTip()
        {
            // Site 2 has its own host and a different UserName, so requests naming that host see a
            // tip instead of the form.
            site.Sql("INSERT INTO [Company] ([Id], [UserName], [Host], [Template], [Language]) VALUES (2, 'someone', 'other.example', 'default', 'en-us')");
            foreach (string page in new[] { "FileManagerList", "FriendLinkEdit", "FriendLinkList", "LanguagePack" })
            {
                string html = site.Get("/Admin/Sys/" + page + ".aspx", "other.example");
                Assert.Contains("class=\"tip\"", html);
                Assert.DoesNotContain("__VIEWSTATE", html);
                Assert.DoesNotContain("class=\"tip\"", site.Get("/Admin/Sys/" + page + ".aspx"));
            }
            string file = Path.Combine(Site.WebRoot, "config", "Language", "zh-cn.xml");
            string pack = File.ReadAllText(file);
            try
            {
                // Posting a save under that host answers with the tip and leaves the pack file
                // unchanged.
                Assert.Contains("class=\"tip\"", site.PostBack("/Admin/Sys/LanguagePack.aspx", site.Get("/Admin/Sys/LanguagePack.aspx"), "btnSave", new Dictionary<string, string> { { "GridView1$ctl04$txtValue", "Onward" } }, host: "other.example"));
                Assert.Equal(pack, File.ReadAllText(file));
            }
            finally
            {
                File.WriteAllText(file, pack);
            }
        }
    }
}
