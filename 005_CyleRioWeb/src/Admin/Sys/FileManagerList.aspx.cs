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
        public string Filter
        {
            get
            {
                if (this.ViewState[DSybBGoxZ.a.AGL9("RgBpAGwAdABlAHIA")] != null)
                {
                    return this.ViewState[DSybBGoxZ.a.AGL9("RgBpAGwAdABlAHIA")].ToString();
                }
                return "";
            }
            set { this.ViewState[DSybBGoxZ.a.AGL9("RgBpAGwAdABlAHIA")] = value; }
        }
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                if (!HasPermission(DSybBGoxZ.a.AGL9("YwBvAG4AZgBpAGcA"), DSybBGoxZ.a.AGL9("cABsAHUAZwBpAG4A")))
                {
                    ShowNotPermissionTip("");
                    return;
                }
                BindDataList(1);
            }
        }

        protected void BindDataList(int pageindex)
        {
            string filter = DSybBGoxZ.a.AGL9("UwBpAHQAZQBJAGQAIAA9ACAA") + this.SiteId;
            filter = filter + this.Filter;
            pager.CurrentPageIndex = pageindex;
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
            if (e.CommandName == DSybBGoxZ.a.AGL9("RABlAGwA"))
            {
                Guid fileId = new Guid(e.CommandArgument.ToString());
                FileManagerModel modelFileManager = bllFileManager.GetModel(fileId);
                bllFileManager.Delete(fileId);
                BindDataList(1);
            }
        }
        protected void GridView1_RowDataBound(object sender, GridViewRowEventArgs e)
        {
            if (e.Row.RowType == DataControlRowType.DataRow)
            {
                FileManagerModel model = e.Row.DataItem as FileManagerModel;
                int colIndex = WebControlHelper.GetColumnIndexByCaption(GridView1, DSybBGoxZ.a.AGL9("L2YmVPJdIFJklg=="));
                e.Row.Cells[colIndex].Text = model.IsDelete == 1?DSybBGoxZ.a.AGL9("8l0gUmSW"):DSybBGoxZ.a.AGL9("KmcgUmSW");

                colIndex = WebControlHelper.GetColumnIndexByCaption(GridView1, DSybBGoxZ.a.AGL9("Ck4gT7llD18="));//上传方式
                if (model.UploadMethod == 0)
                    e.Row.Cells[colIndex].Text = DSybBGoxZ.a.AGL9("OF7EiQ==");
                else if (model.UploadMethod == 1)
                    e.Row.Cells[colIndex].Text = DSybBGoxZ.a.AGL9("RgBDAEsA");
                else e.Row.Cells[colIndex].Text = DSybBGoxZ.a.AGL9("RI2QbqF7BnRoVg==");

                colIndex = WebControlHelper.GetColumnIndexByCaption(GridView1, DSybBGoxZ.a.AGL9("J1kPXA=="));//大小
                e.Row.Cells[colIndex].Text = (model.Size / 1000) + DSybBGoxZ.a.AGL9("SwBCAA==");
            }
        }
        protected void btnDelete_Click(object sender, EventArgs e)
        {
            this.bllFileManager.DeleteHasDelete();
            BindDataList(1);
        }
    }
}
