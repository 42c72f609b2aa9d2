/*
 * Creates or edits one friend-link record for the current site, chosen by the Id query value.
 * SaveInfo treats Guid.Empty as a new record. BindInfo fills the form from the stored model on
 * first load. btnSave_Click runs SaveInfo, which validates the form, copies control values onto
 * the model, saves it, and only then handles an uploaded image. The image path is built from the
 * record's Id, so a failed upload for a new record deletes that record again. Success redirects
 * back to the list page.
 */
using System;
using System.IO;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using CyleRio.BLL;
using CyleRio.Library;
using CyleRio.Entity;
using CyleRio.Shop;

namespace CyleRio.Web.Admin.Sys
{
    public partial class FriendLinkEdit : AdminPagebase
    {
        private readonly FriendLinkBLL bllFriendLink = new FriendLinkBLL();
        protected Guid Id
        {
            // Read from the request on every access rather than cached, so each use parses the
            // query value again.
            get { return RequestHelper.GetGuid(NativeRuntime.NativeLoader.DecodeString("SQBkAA==")); }
        }

        private void BindInfo(Guid id)
        {
            FriendLinkModel model = bllFriendLink.GetModel(id);
            Grove.Util.BinderUtils.BindObjectToControls(model, txtWebName.Parent, 3);
            // The preview image is set only when a model with a stored path exists; its URL is the
            // user root followed by the stored relative path.
            if (model != null && !string.IsNullOrEmpty(model.ImgPath))
            {
                imgFriendLinkImage.ImageUrl = this.CurrentUserRoot + model.ImgPath;
                imgFriendLinkImage.Width = 50;
            }
        }

        public bool SaveInfo()
        {
            string result = "";
            // Both required-field checks run before the generic CheckFormData validation, and any
            // failure shows a message and returns false before anything is saved.
            if (txtWebName.Text == "")
            {
                MessageBox.Show(this.Page, NativeRuntime.NativeLoader.DecodeString("UX/Zeg1UDU79gDpOenohAA=="));
                return false;
            }
            if (txtWebUrl.Text.Trim() == string.Empty)
            {
                MessageBox.Show(this.Page, NativeRuntime.NativeLoader.DecodeString("UX/ZejBXQFcNTv2AOk56eg=="));
                return false;
            }
            if (!Grove.Util.BinderUtils.CheckFormData(typeof(FriendLinkModel), txtWebName.Parent, ref result, true))
            {
                MessageBox.Show(this, result);
                return false;
            }
            FriendLinkModel modelFriendLink;
            // For an edit the stored record is loaded first, so the form values are applied over
            // it rather than over a blank model.
            if (Id == Guid.Empty)
                modelFriendLink = new FriendLinkModel();
            else modelFriendLink = bllFriendLink.GetModel(Id);
            // A value that cannot be converted for its property stops the save before anything is
            // written.
            try
            {
                Grove.Util.BinderUtils.BindControlsToObject(modelFriendLink, txtWebName.Parent, 3);
            }
            catch (FormatException ex)
            {
                MessageBox.Show(this, ex.Message);
                return false;
            }
            modelFriendLink.SiteId = this.SiteId;
            // Every save from this page, new or edited, sets AuditState to 1.
            modelFriendLink.AuditState = 1;
            if (Id == Guid.Empty)
            {
                modelFriendLink.CreateDate = DateTime.Now;
                bllFriendLink.Add(modelFriendLink);
            }
            else
            {
                bllFriendLink.Update(modelFriendLink);
            }

            // The image step runs after Add or Update because the file name uses
            // modelFriendLink.Id. The old file is removed first; if the upload then fails, a newly
            // created record is deleted again and false is returned.
            if (this.fileupFriendLink.FileName != string.Empty)
            {
                DeleteFile(modelFriendLink);
                if (!SetImagePath(modelFriendLink))
                {
                    if (Id == Guid.Empty)
                        bllFriendLink.Delete(modelFriendLink.Id);
                    return false;
                }
                else
                {
                    // A second Update stores the ImgPath that SetImagePath has just assigned.
                    bllFriendLink.Update(modelFriendLink);
                }
            }
            return true;
        }

        protected void DeleteFile(FriendLinkModel modelFriendLink)
        {
            if (!string.IsNullOrEmpty(modelFriendLink.ImgPath))
            {
                UploadHelper.DeleteFile(CurrentUserRoot, modelFriendLink.ImgPath, this.SiteId);
            }
        }

        private bool SetImagePath(FriendLinkModel modelFriendLink)
        {
            // A blank file name counts as success, with nothing to store.
            if (fileupFriendLink.FileName.Trim() == "")
            {
                return true;
            }
            // The target folder under the user root is created on first use.
            if (!Directory.Exists(Server.MapPath(CurrentUserRoot + NativeRuntime.NativeLoader.DecodeString("RgByAGkAZQBuAGQATABpAG4AawA="))))
                Directory.CreateDirectory(Server.MapPath(CurrentUserRoot + NativeRuntime.NativeLoader.DecodeString("RgByAGkAZQBuAGQATABpAG4AawA=")));
            string error = string.Empty;
            string postfile = System.IO.Path.GetExtension(fileupFriendLink.PostedFile.FileName);
            // The stored path is the decoded folder prefix, the record Id and the uploaded file's
            // extension, so a later upload for the same record with the same extension reuses the
            // name.
            string FileUrl = NativeRuntime.NativeLoader.DecodeString("RgByAGkAZQBuAGQATABpAG4AawAvAA==") + modelFriendLink.Id + postfile;
            UploadHelper.UploadImage(UserName, CurrentUserRoot, FileUrl, fileupFriendLink, ref error,this.SiteId);
            // UploadHelper reports problems through the error string rather than a return value;
            // any text there aborts and leaves ImgPath unchanged.
            if (error != string.Empty)
            {
                MessageBox.Show(this, error);
                return false;
            }
            modelFriendLink.ImgPath = FileUrl;
            return true;
        }

        protected void Page_Load(object sender, EventArgs e)
        {
            if (!HasPermission(NativeRuntime.NativeLoader.DecodeString("YwBvAG4AZgBpAGcA"), NativeRuntime.NativeLoader.DecodeString("YwBvAG4AZgBpAGcA")))
            {
                ShowNotPermissionTip("");
                return;
            }
            if (!IsPostBack)
            {
                BindInfo(Id);
            }
        }

        protected void btnSave_Click(object sender, EventArgs e)
        {
            // Only a true result redirects; on false, the message already shown stays on the page
            // along with the entered values.
            if (SaveInfo())
            {
                MessageBox.ShowAndRedirect(this.Page,NativeRuntime.NativeLoader.DecodeString("3U9YWxBin1I="), NativeRuntime.NativeLoader.DecodeString("RgByAGkAZQBuAGQATABpAG4AawBMAGkAcwB0AC4AYQBzAHAAeAA="));
            }
        }

        protected void btnBack_Click(object sender, EventArgs e)
        {
            Response.Redirect(NativeRuntime.NativeLoader.DecodeString("RgByAGkAZQBuAGQATABpAG4AawBMAGkAcwB0AC4AYQBzAHAAeAA="));
        }
    }
}
