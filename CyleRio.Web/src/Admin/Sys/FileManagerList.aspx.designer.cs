namespace CyleRio.Web.Admin.Sys
{
    public partial class FileManagerList
    {
        protected global::System.Web.UI.HtmlControls.HtmlHead Head1;

        protected global::System.Web.UI.HtmlControls.HtmlForm form1;

        protected global::System.Web.UI.WebControls.Button btnDelete;

        protected global::System.Web.UI.WebControls.GridView GridView1;

        protected global::Wuqi.Webdiyer.AspNetPager pager;
    }
}
