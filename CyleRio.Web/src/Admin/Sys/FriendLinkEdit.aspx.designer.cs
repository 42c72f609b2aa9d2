namespace CyleRio.Web.Admin.Sys
{
    public partial class FriendLinkEdit
    {
        protected global::System.Web.UI.HtmlControls.HtmlHead Head1;

        protected global::System.Web.UI.HtmlControls.HtmlForm form1;

        protected global::System.Web.UI.WebControls.TextBox txtWebName;

        protected global::System.Web.UI.WebControls.TextBox txtWebUrl;

        protected global::System.Web.UI.HtmlControls.HtmlGenericControl divFriendLinkImg;

        protected global::System.Web.UI.WebControls.Image imgFriendLinkImage;

        protected global::System.Web.UI.WebControls.FileUpload fileupFriendLink;

        protected global::System.Web.UI.WebControls.Button btnSave;

        protected global::System.Web.UI.WebControls.Button btnBack;
    }
}
