/*
 * A widget base whose ShowInfo is empty, so it loads no data.
 */
namespace CyleRio.Web.Widget.Sys.Message
{

    public class AnalyzeBase : WidgetBase
    {
        public override void ShowInfo()
        {
        }
    }
}
