namespace CyleRio.Web.Widget.Sys.Message
{
    using System.Runtime.CompilerServices;

    public class AnalyzeBase : WidgetBase
    {
        /// <summary>
        /// Nothing is loaded here.
        /// </summary>
        public override void ShowInfo()
        {
        }
    }
}
