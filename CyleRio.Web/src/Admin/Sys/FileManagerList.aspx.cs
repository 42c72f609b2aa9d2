/*
 * Lists the current site's file records in a paged grid for administrators, after a permission
 * check in Page_Load. BindDataList is the only path that loads data: it builds a filter from the
 * site id plus the Filter text kept in ViewState, asks FileManagerBLL for one page, binds
 * GridView1 and passes the total count to the pager. RowDataBound then turns the raw numeric
 * columns into display text, and every delete action reloads from page one.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using CyleRio.BLL;
using CyleRio.Library;
using CyleRio.Entity;

namespace CyleRio.Web.Admin.Sys
{
    public partial class FileManagerList : AdminPagebase
    {
        FileManagerBLL bllFileManager = new FileManagerBLL();
        /// <summary>
        /// Kept in ViewState so an extra filter clause survives postbacks and pager clicks; an
        /// unset value reads as an empty string, so nothing is appended.
        /// </summary>
        public string Filter
        {
            get
            {
                if (this.ViewState[NativeRuntime.NativeLoader.DecodeString("RgBpAGwAdABlAHIA")] != null)
                {
                    return this.ViewState[NativeRuntime.NativeLoader.DecodeString("RgBpAGwAdABlAHIA")].ToString();
                }
                return "";
            }
            set { this.ViewState[NativeRuntime.NativeLoader.DecodeString("RgBpAGwAdABlAHIA")] = value; }
        }
        protected void Page_Load(object sender, EventArgs e)
        {
            // Without the permission the method returns before any binding, so the grid stays
            // empty.
            if (!HasPermission(NativeRuntime.NativeLoader.DecodeString("YwBvAG4AZgBpAGcA"), NativeRuntime.NativeLoader.DecodeString("cABsAHUAZwBpAG4A")))
            {
                ShowNotPermissionTip("");
                return;
            }
            // On postback the grid is restored from ViewState, so data is bound only on the first
            // request; later reloads come from the pager or the commands.
            if (!IsPostBack)
            {
                BindDataList(1);
            }
        }

        protected void BindDataList(int pageindex)
        {
            // The site restriction always comes first, and the stored Filter text is appended
            // directly after it with no separator added here.
            string filter = NativeRuntime.NativeLoader.DecodeString("UwBpAHQAZQBJAGQAIAA9ACAA") + this.SiteId;
            filter = filter + this.Filter;
            pager.CurrentPageIndex = pageindex;
            // GetList fills recordCount by reference with the total number of matches, which the
            // pager needs to work out the page count.
            int recordCount= 0;
            WebControlHelper.BindGridView <FileManagerModel>(GridView1, bllFileManager.GetList(pager.PageSize, pageindex, ref recordCount, filter), typeof(FileManagerModel));
            pager.RecordCount = recordCount;
        }

        protected void pager_PageChanged(object src, Wuqi.Webdiyer.PageChangedEventArgs e)
        {
            BindDataList(e.NewPageIndex);
        }
        protected void GridView1_RowCommand(object sender, GridViewCommandEventArgs e)
        {
            if (e.CommandName == NativeRuntime.NativeLoader.DecodeString("RABlAGwA"))
            {
                // The command argument must hold a Guid string; after the delete the list reloads
                // at page one.
                Guid fileId = new Guid(e.CommandArgument.ToString());
                bllFileManager.Delete(fileId);
                BindDataList(1);
            }
        }
        protected void GridView1_RowDataBound(object sender, GridViewRowEventArgs e)
        {
            if (e.Row.RowType == DataControlRowType.DataRow)
            {
                FileManagerModel model = e.Row.DataItem as FileManagerModel;
                int colIndex = WebControlHelper.GetColumnIndexByCaption(GridView1, NativeRuntime.NativeLoader.DecodeString("L2YmVPJdIFJklg=="));
                // An IsDelete of 1 selects one label, and every other value selects the second.
                e.Row.Cells[colIndex].Text = model.IsDelete == 1?NativeRuntime.NativeLoader.DecodeString("8l0gUmSW"):NativeRuntime.NativeLoader.DecodeString("KmcgUmSW");

                colIndex = WebControlHelper.GetColumnIndexByCaption(GridView1, NativeRuntime.NativeLoader.DecodeString("Ck4gT7llD18="));//上传方式
                // Values 0 and 1 each get their own label; any other value falls through to a
                // third.
                if (model.UploadMethod == 0)
                    e.Row.Cells[colIndex].Text = NativeRuntime.NativeLoader.DecodeString("OF7EiQ==");
                else if (model.UploadMethod == 1)
                    e.Row.Cells[colIndex].Text = NativeRuntime.NativeLoader.DecodeString("RgBDAEsA");
                else e.Row.Cells[colIndex].Text = NativeRuntime.NativeLoader.DecodeString("RI2QbqF7BnRoVg==");

                colIndex = WebControlHelper.GetColumnIndexByCaption(GridView1, NativeRuntime.NativeLoader.DecodeString("J1kPXA=="));//大小
                // Integer division by 1000 truncates: a Size of 2500 shows as 2 plus the decoded
                // unit suffix, and anything under 1000 shows as 0.
                e.Row.Cells[colIndex].Text = (model.Size / 1000) + NativeRuntime.NativeLoader.DecodeString("SwBCAA==");
            }
        }
        protected void btnDelete_Click(object sender, EventArgs e)
        {
            // Calls the bulk DeleteHasDelete, then reloads from page one because the current page
            // index may now lie past the end.
            this.bllFileManager.DeleteHasDelete();
            BindDataList(1);
        }
    }
}
