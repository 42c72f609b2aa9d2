namespace CyleRio.Web.Admin.Sys
{
    public partial class LanguagePack
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;

        protected global::System.Web.UI.WebControls.Button btnSave;

        protected global::System.Web.UI.WebControls.Button btnCache;

        protected global::System.Web.UI.WebControls.DropDownList ddlLanguage;

        protected global::System.Web.UI.WebControls.GridView GridView1;
    }
}
