/*
 * Builds alert scripts and registers them to run when the page loads. The message and URL pass
 * through JavaScriptStringEncode, so quotes and line breaks stay inside the single-quoted
 * literals.
 */
using System;
using System.Web;
using System.Web.UI;

namespace CyleRio.Library
{
    /// <summary>
    /// Messages shown to the user as a script alert when the page loads.
    /// </summary>
    public static class MessageBox
    {
        public static void Show(Page page, string message)
        {
            Register(page, "alert('" + HttpUtility.JavaScriptStringEncode(message) + "');");
        }

        public static void ShowAndRedirect(Page page, string message, string url)
        {
            Register(page, "alert('" + HttpUtility.JavaScriptStringEncode(message) + "');location.href='" + HttpUtility.JavaScriptStringEncode(url) + "';");
        }

        private static void Register(Page page, string script)
        {
            // A new Guid key per call keeps two messages on one page from collapsing into one
            // registration; true adds the script tags.
            page.ClientScript.RegisterStartupScript(typeof(MessageBox), Guid.NewGuid().ToString(), script, true);
        }
    }
}
