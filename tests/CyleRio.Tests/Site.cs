/*
 * Starts the web site once for all tests in the site collection and gives them an HTTP client to
 * drive it. The constructor takes a free loopback port, deletes the SQLite database file, starts
 * the site through start.sh on that port, and then seeds the database from widgets.sql. Dispose
 * stops the site on the same port. Get and PostBack both go through Send, and Read turns each
 * response into the body, or into a Location line for a redirect. Sql and Rows let tests change
 * data directly and read grid cells back.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Http;
using System.Net.Sockets;
using System.Text.RegularExpressions;
using Mono.Data.Sqlite;
using Xunit;

namespace CyleRio.Tests
{
    /// <summary>
    /// The site, started by the start script on a free port with a fresh database, and an HTTP
    /// client that posts pages back with their hidden state.
    /// </summary>
    public class Site : IDisposable
    {
        /// <summary>
        /// Static fields are set before the first constructor runs, so the port setup and database
        /// path can rely on Root.
        /// </summary>
        public static readonly string Root = FindRoot();
        public static readonly string WebRoot = Path.Combine(Root, "CyleRio.Web", "src");
        private readonly int port;
        /// <summary>
        /// Redirects are not followed, so Read can report the Location of a 302 instead of the next
        /// page.
        /// </summary>
        private readonly HttpClient client = new HttpClient(new HttpClientHandler { AllowAutoRedirect = false });

        public Site()
        {
            // Binding to port 0 makes the system pick a free port. The listener is stopped at once
            // so the site can take that port.
            TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            // Each run starts from a fresh database. File.Delete does nothing when the file is
            // absent.
            File.Delete(Path.Combine(WebRoot, "App_Data", "cyle.db"));
            Run(port.ToString());
            // The seed is read from the test output folder and runs only after the start script
            // has exited with code 0.
            Sql(File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "widgets.sql")));
        }

        public void Dispose()
        {
            Run("stop " + port);
        }

        private static string FindRoot()
        {
            string folder = AppDomain.CurrentDomain.BaseDirectory;
            // Trimming the trailing slash makes GetDirectoryName climb one folder per pass until
            // start.sh is found.
            while (!File.Exists(Path.Combine(folder, "start.sh")))
                folder = Path.GetDirectoryName(folder.TrimEnd('/'));
            return folder;
        }

        private static void Run(string arguments)
        {
            ProcessStartInfo start = new ProcessStartInfo("bash", Path.Combine(Root, "start.sh") + " " + arguments) { UseShellExecute = false, RedirectStandardOutput = true };
            using (Process process = Process.Start(start))
            {
                // Standard output is read to the end before waiting, so the script cannot block on
                // a full pipe. A non-zero exit fails the test.
                process.StandardOutput.ReadToEnd();
                process.WaitForExit();
                Assert.Equal(0, process.ExitCode);
            }
        }

        /// <summary>Runs SQL on the site's database; the count of rows it changed.</summary>
        public int Sql(string sql)
        {
            // Each call opens its own connection to the same file the site uses.
            using (SqliteConnection connection = new SqliteConnection("Data Source=" + Path.Combine(WebRoot, "App_Data", "cyle.db")))
            {
                connection.Open();
                using (SqliteCommand command = connection.CreateCommand())
                {
                    command.CommandText = sql;
                    return command.ExecuteNonQuery();
                }
            }
        }

        public string Get(string path, string host = null)
        {
            return Send(HttpMethod.Get, path, host, null);
        }

        private string Send(HttpMethod method, string path, string host, HttpContent content)
        {
            HttpRequestMessage request = new HttpRequestMessage(method, "http://127.0.0.1:" + port + path) { Content = content };
            if (host != null)
                request.Headers.Host = host;
            return Read(client.SendAsync(request).Result);
        }

        /// <summary>
        /// Posts the page back as its form does: the hidden fields and inputs of the page, the
        /// given fields, the event target and, when given, a file; to the given host, else to the site's.
        /// </summary>
        public string PostBack(string path, string page, string target, Dictionary<string, string> fields = null, string fileField = null, byte[] file = null, string fileName = null, string host = null)
        {
            MultipartFormDataContent content = new MultipartFormDataContent();
            Dictionary<string, string> values = new Dictionary<string, string>();
            // Hidden and text inputs are collected as a browser would post them, with entities
            // decoded. An input without a value posts an empty string, and other input types are
            // skipped.
            foreach (Match input in Regex.Matches(page, "<input [^>]*>"))
            {
                string type = Attribute(input.Value, "type"), name = Attribute(input.Value, "name");
                if ((type == "hidden" || type == "text") && name != null)
                    values[name] = WebUtility.HtmlDecode(Attribute(input.Value, "value") ?? "");
            }
            foreach (Match select in Regex.Matches(page, "<select [^>]*>([\\s\\S]*?)</select>"))
            {
                // The option marked selected wins; otherwise the first option with a value is
                // used. If neither is found, Groups[1].Value is empty and the select posts an
                // empty string.
                Match option = Regex.Match(select.Groups[1].Value, "<option selected=\"selected\" value=\"([^\"]*)\"");
                if (!option.Success)
                    option = Regex.Match(select.Groups[1].Value, "<option[^>]* value=\"([^\"]*)\"");
                values[Attribute(select.Value, "name")] = option.Groups[1].Value;
            }
            // A target starting with btn is posted as a submit button: for btnSave, __EVENTTARGET
            // is empty and btnSave=btnSave is added. Any other target goes in __EVENTTARGET, as a
            // link postback does.
            values["__EVENTTARGET"] = target.StartsWith("btn") ? "" : target;
            if (target.StartsWith("btn"))
                values[target] = target;
            // Given fields are applied last, so they override values read from the page.
            foreach (KeyValuePair<string, string> field in fields ?? new Dictionary<string, string>())
                values[field.Key] = field.Value;
            foreach (KeyValuePair<string, string> value in values)
                content.Add(new StringContent(value.Value), value.Key);
            // The file part is added only when bytes are given, under fileField and fileName.
            if (file != null)
                content.Add(new ByteArrayContent(file), fileField, fileName);
            return Send(HttpMethod.Post, path, host, content);
        }

        private static string Attribute(string tag, string name)
        {
            // Only double-quoted attributes preceded by a space are found; anything else gives
            // null.
            Match match = Regex.Match(tag, " " + name + "=\"([^\"]*)\"");
            return match.Success ? match.Groups[1].Value : null;
        }

        private static string Read(HttpResponseMessage response)
        {
            string body = response.Content.ReadAsStringAsync().Result;
            // Any status other than 200 or 302 fails the test, with the body as the message.
            Assert.True(response.StatusCode == HttpStatusCode.OK || response.StatusCode == HttpStatusCode.Found, body);
            // An absolute Location is cut to its path and query, so tests compare redirects the
            // same way whether the header was absolute or relative.
            return response.StatusCode == HttpStatusCode.Found ? "Location: " + (response.Headers.Location.IsAbsoluteUri ? response.Headers.Location.PathAndQuery : response.Headers.Location.ToString()) : body;
        }

        /// <summary>The text of each cell of a grid's rows, the header row left out.</summary>
        public static List<string[]> Rows(string page)
        {
            List<string[]> rows = new List<string[]>();
            // The lazy match ends each row at its first </tr>, and only <tr> tags without
            // attributes match. Rows holding a column header cell are skipped.
            foreach (Match row in Regex.Matches(page, "<tr>([\\s\\S]*?)</tr>"))
            {
                if (row.Value.Contains("<th scope=\"col\""))
                    continue;
                List<string> cells = new List<string>();
                foreach (Match cell in Regex.Matches(row.Groups[1].Value, "<td[^>]*>([\\s\\S]*?)</td>"))
                    cells.Add(cell.Groups[1].Value.Trim());
                rows.Add(cells.ToArray());
            }
            return rows;
        }
    }

    /// <summary>
    /// Declaring Site as a collection fixture makes xUnit build it once for every class marked
    /// [Collection("site")] and dispose it after the last of them.
    /// </summary>
    [CollectionDefinition("site")]
    public class SiteCollection : ICollectionFixture<Site>
    {
    }
}
