namespace CyleRio.Web.Admin.Sys
{
    public partial class FriendLinkList
    {
        protected global::System.Web.UI.HtmlControls.HtmlHead Head1;

        protected global::System.Web.UI.HtmlControls.HtmlForm form1;

        protected global::System.Web.UI.WebControls.Button btnAdd;

        protected global::System.Web.UI.WebControls.Button btnDelete;

        protected global::System.Web.UI.WebControls.TextBox txtWebName;

        protected global::System.Web.UI.WebControls.TextBox txtUpDateStart;

        protected global::System.Web.UI.WebControls.TextBox txtUpDateEnd;

        protected global::System.Web.UI.WebControls.DropDownList ddlAuditState;

        protected global::System.Web.UI.WebControls.Button btnSearch;

        protected global::System.Web.UI.WebControls.GridView GridView1;

        protected global::Wuqi.Webdiyer.AspNetPager AspNetPager1;
    }
}
