/*
 * Loads one job record for the current site, using an id taken from the query string, and uses it
 * to fill in the page title and the keywords and description meta tags. ShowInfo fetches the
 * record through JobBLL and then calls SetPageMeta, so the meta step always sees a non-null model.
 * Template tags in the existing title and meta content are replaced with the job title and a short
 * summary of the job content. Any value still empty after that falls back to the job title, with
 * the site name or company name appended for the title and keywords.
 */
namespace CyleRio.Web.Widget.Sys.JobInfo
{
    using System;
    using System.Web.UI.HtmlControls;

    public class AnalyzeBase : WidgetBase
    {
        /// <summary>
        /// Starts as an empty model, so members that read it before ShowInfo runs see an empty job,
        /// not null.
        /// </summary>
        protected CyleRio.Entity.JobModel modelJob = new CyleRio.Entity.JobModel();

        protected int SId
        {
            get
            {
                // A missing or non-numeric query value gives 0, an unknown id.
                int sid;
                int.TryParse(base.GetConfigValue(base.QueryString, NativeRuntime.NativeLoader.DecodeString("SgBvAGIASQBkAA==")), out sid);
                return sid;
            }
        }

        public override void ShowInfo()
        {
            CyleRio.BLL.JobBLL bllJob = new CyleRio.BLL.JobBLL();
            this.modelJob = bllJob.GetModel(this.SId, base.SiteId);
            if (this.modelJob == null)
            {
                // Replacing a null lookup result with an empty model lets SetPageMeta and the page
                // read fields without null checks.
                this.modelJob = new CyleRio.Entity.JobModel();
            }
            this.SetPageMeta();
        }

        private void SetPageMeta()
        {
            if (this.modelJob != null)
            {
                if (!string.IsNullOrEmpty(this.modelJob.Title))
                {
                    base.Title = this.modelJob.Title;
                }
                HtmlMeta metaKeywords = base.FindHtmlMeta(NativeRuntime.NativeLoader.DecodeString("awBlAHkAdwBvAHIAZABzAA=="));
                HtmlMeta metaDescription = base.FindHtmlMeta(NativeRuntime.NativeLoader.DecodeString("ZABlAHMAYwByAGkAcAB0AGkAbwBuAA=="));
                // The summary is the content with HTML removed by DeleteHtml, three decoded
                // strings stripped out, and the ends trimmed.
                string summary = base.DeleteHtml(this.modelJob.Content).Replace(NativeRuntime.NativeLoader.DecodeString("DQA="), "").Replace(NativeRuntime.NativeLoader.DecodeString("CgA="), "").Replace(NativeRuntime.NativeLoader.DecodeString("CQA="), "").Trim();
                int length = summary.Length;
                if (length > 0)
                {
                    // Keeps at most 70 characters and appends a decoded suffix: 120 characters
                    // give the first 70 plus the suffix, and 40 give all 40 plus the suffix. An
                    // empty summary gets no suffix.
                    summary = summary.Substring(0, (length < 70) ? length : 70) + NativeRuntime.NativeLoader.DecodeString("LgAuAC4A");
                }
                // Each target gets two ReplaceStringTag passes: the first with one decoded tag and
                // the job title from GetString, the second with another decoded tag and the
                // summary.
                this.Page.Header.Title = CyleRio.Template.AnalyzeTemplate.ReplaceStringTag(this.Page.Header.Title, NativeRuntime.NativeLoader.DecodeString("egBwAGIAdAA="), base.GetString(this.modelJob.Title));
                this.Page.Header.Title = CyleRio.Template.AnalyzeTemplate.ReplaceStringTag(this.Page.Header.Title, NativeRuntime.NativeLoader.DecodeString("egBwAG4AcgA="), summary);
                metaKeywords.Content = CyleRio.Template.AnalyzeTemplate.ReplaceStringTag(metaKeywords.Content, NativeRuntime.NativeLoader.DecodeString("egBwAGIAdAA="), base.GetString(this.modelJob.Title));
                metaKeywords.Content = CyleRio.Template.AnalyzeTemplate.ReplaceStringTag(metaKeywords.Content, NativeRuntime.NativeLoader.DecodeString("egBwAG4AcgA="), summary);
                metaDescription.Content = CyleRio.Template.AnalyzeTemplate.ReplaceStringTag(metaDescription.Content, NativeRuntime.NativeLoader.DecodeString("egBwAGIAdAA="), base.GetString(this.modelJob.Title));
                metaDescription.Content = CyleRio.Template.AnalyzeTemplate.ReplaceStringTag(metaDescription.Content, NativeRuntime.NativeLoader.DecodeString("egBwAG4AcgA="), summary);
                // These fallbacks run after the tag replacement, so they only overwrite a value
                // that is still empty. The site name is preferred, and the company name is used
                // when the site name is empty.
                if (string.IsNullOrEmpty(this.Page.Header.Title))
                {
                    this.Page.Header.Title = this.modelJob.Title + NativeRuntime.NativeLoader.DecodeString("LQA=") + (string.IsNullOrEmpty(base.Company.SiteName) ? base.Company.Company : base.Company.SiteName);
                }
                if (string.IsNullOrEmpty(metaKeywords.Content.Trim()))
                {
                    metaKeywords.Content = this.modelJob.Title + NativeRuntime.NativeLoader.DecodeString("LQA=") + (string.IsNullOrEmpty(base.Company.SiteName) ? base.Company.Company : base.Company.SiteName);
                }
                if (string.IsNullOrEmpty(metaDescription.Content.Trim()))
                {
                    metaDescription.Content = base.GetString(this.modelJob.Title);
                }
            }
        }
    }
}
