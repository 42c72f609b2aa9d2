namespace CyleRio.Web.Widget.Sys.HtmlContent
{
    using CyleRio.Template;

    public class AnalyzeBase : WidgetBase
    {
        public AnalyzeBase()
        {
        }

        /// <summary>
        /// Recomputed on every read from the stored Content, with CyleRio tags replaced for the
        /// current site. In design mode a fixed hint block is appended after the content.
        /// </summary>
        protected string HtmlContent
        {
            get
            {
                string str = base.WidgetModel.Content;
                str = AnalyzeTemplate.ReplaceCyleRioTag(str, this.SiteId);
                if (base.IsDesign)
                {
                    str = str + NativeRuntime.NativeLoader.DecodeString("PABkAGkAdgAgAHMAdAB5AGwAZQA9ACcAaABlAGkAZwBoAHQAOgAyADAAcAB4ADsAYgBvAHIAZABlAHIAOgBzAG8AbABpAGQAIAAxAHAAeAAgACMAZgBjAGUAZgBhADEAOwAgAGIAYQBjAGsAZwByAG8AdQBwAC0AYwBvAGwAbwByADoAIwBmAGIAZgA5AGUAZQA7ACAAYwBvAGwAbwByADoAcgBlAGQAOwAnAD4AuXD7UeVdd1FhZwpOhHZeXCdgDP/vU+VO249MiIVRuVsWf5GPPAAvAGQAaQB2AD4A");
                }
                return str;
            }
        }

        /// <summary>
        /// Nothing to prepare here, because the output comes entirely from HtmlContent.
        /// </summary>
        public override void ShowInfo()
        {
        }
    }
}
