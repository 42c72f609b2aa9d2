/*
 * Copies the inherited Company model into modelCompany when ShowInfo runs; before that the field
 * holds a freshly constructed CompanyModel.
 */
namespace CyleRio.Web.Widget.Sys.CompanyInfo
{
    using CyleRio.Cache;
    using CyleRio.Entity;

    public class AnalyzeBase : WidgetBase
    {
        protected CompanyModel modelCompany = new CompanyModel();

        public AnalyzeBase()
        {
        }

        public override void ShowInfo()
        {
            this.modelCompany = this.Company;
        }
    }
}
