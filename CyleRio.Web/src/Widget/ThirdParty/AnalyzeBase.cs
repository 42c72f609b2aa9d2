/*
 * Exposes any widget setting by key through GetValue, reading from the widget content. ShowInfo
 * loads nothing.
 */
namespace CyleRio.Web.Widget.ThirdParty
{

    public class AnalyzeBase : WidgetBase
    {
        public AnalyzeBase()
        {
        }
        public string GetValue(string key)
        {
            return base.GetConfigValue(WidgetModel.Content, key);
        }

        public override void ShowInfo()
        {
        }
    }
}
