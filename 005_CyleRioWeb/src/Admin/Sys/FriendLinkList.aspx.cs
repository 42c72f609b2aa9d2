using System;
using System.Data;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using CyleRio.BLL;
using CyleRio.Library;
using CyleRio.Entity;
using System.Collections.Generic;

namespace CyleRio.Web.Admin.Sys
{
    public partial class FriendLinkList : AdminPagebase
    {
        private readonly FriendLinkBLL bllFriendLink = new FriendLinkBLL();

        protected int Id
        {
            get
            {
                if (!string.IsNullOrEmpty(Request[DSybBGoxZ.a.AGL9("SQBkAA==")]))
                {
                    return int.Parse(Request[DSybBGoxZ.a.AGL9("SQBkAA==")]);
                }
                return 0;
            }
        }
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
        protected void BindDataList(int pageindex)
        {
            string filter = "";
            filter += DSybBGoxZ.a.AGL9("IABTAGkAdABlAEkAZAA9AA==") + this.SiteId;
            filter += this.Filter;
            AspNetPager1.CurrentPageIndex = pageindex;
            int recordCount = 0;
            List<FriendLinkModel> lists = bllFriendLink.GetList(AspNetPager1.PageSize, pageindex, ref recordCount, filter, DSybBGoxZ.a.AGL9("SQBkACAAZABlAHMAYwA="));
            WebControlHelper.BindGridView<FriendLinkModel>(GridView1, lists, typeof(FriendLinkModel));
            AspNetPager1.RecordCount = recordCount;
            AspNetPager1.CustomInfoText = DSybBGoxZ.a.AGL9("cVE=") + recordCount.ToString() + DSybBGoxZ.a.AGL9("YWewi1VfLAA=") + AspNetPager1.PageCount.ToString() + DSybBGoxZ.a.AGL9("dZgsAFNfTVI=") + pageindex + DSybBGoxZ.a.AGL9("dZg=");
        }
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                if (!HasPermission(DSybBGoxZ.a.AGL9("YwBvAG4AZgBpAGcA"), DSybBGoxZ.a.AGL9("YwBvAG4AZgBpAGcA")))
                {
                    ShowNotPermissionTip("");
                    return;
                }
                BindDataList(1);
                this.btnDelete.Attributes.Add(DSybBGoxZ.a.AGL9("bwBuAGMAbABpAGMAawA="), DSybBGoxZ.a.AGL9("cgBlAHQAdQByAG4AIABjAG8AbgBmAGkAcgBtACgAJwAvZiZUIFJklkBiCZCwi1VfJwApAA=="));
            }
        }

        protected void btnAdd_Click(object sender, EventArgs e)
        {
            Response.Redirect(DSybBGoxZ.a.AGL9("RgByAGkAZQBuAGQATABpAG4AawBFAGQAaQB0AC4AYQBzAHAAeAA="));
        }

        protected void GridView1_RowDataBound(object sender, GridViewRowEventArgs e)
        {
            if (e.Row.RowType == DataControlRowType.DataRow)
            {
                LinkButton lbtnAudit = (LinkButton)e.Row.FindControl(DSybBGoxZ.a.AGL9("bABiAHQAbgBBAHUAZABpAHQA"));//审核
                LinkButton lbtnFreeze = (LinkButton)e.Row.FindControl(DSybBGoxZ.a.AGL9("bABiAHQAbgBGAHIAZQBlAHoAZQA="));//冻结
                LinkButton linkDel = (LinkButton)e.Row.FindControl(DSybBGoxZ.a.AGL9("bABiAHQAbgBEAGUAbAA="));//删除
                FriendLinkModel model = (FriendLinkModel)e.Row.DataItem;
                int colIndex = WebControlHelper.GetColumnIndexByCaption(GridView1, DSybBGoxZ.a.AGL9("+22gUvZl9JU="));
                if (model.CreateDate == default(DateTime))
                {
                    e.Row.Cells[colIndex].Text = DSybBGoxZ.a.AGL9("LQA=");
                }
                lbtnAudit.Visible = model.AuditState != 1;
                lbtnFreeze.Visible = (model.AuditState == 1);
                if (model.AuditState == 0)
                    lbtnAudit.Text = DSybBGoxZ.a.AGL9("oVs4aA=="); //审核
                else lbtnAudit.Text = DSybBGoxZ.a.AGL9("L1QodQ==");
                if (model.AuditState != 1)
                    lbtnFreeze.Text = DSybBGoxZ.a.AGL9("gXkodQ==");
                linkDel.Attributes.Add(DSybBGoxZ.a.AGL9("bwBuAGMAbABpAGMAawA="), DSybBGoxZ.a.AGL9("cgBlAHQAdQByAG4AIABjAG8AbgBmAGkAcgBtACgAJwAvZiZUIFJklkBiCZCwi1VfJwApAA=="));

                colIndex = WebControlHelper.GetColumnIndexByCaption(GridView1, DSybBGoxZ.a.AGL9("tnIBYA=="));  //状态	
                if (model.AuditState == 0) e.Row.Cells[colIndex].Text = DSybBGoxZ.a.AGL9("KmehWzho"); //未审核
                else if (model.AuditState == 1) e.Row.Cells[colIndex].Text = DSybBGoxZ.a.AGL9("L1QodQ==");
                else e.Row.Cells[colIndex].Text = DSybBGoxZ.a.AGL9("gXkodQ==");
            }
        }
        protected void GridView1_RowCommand(object sender, GridViewCommandEventArgs e)
        {
            Guid id = new Guid(e.CommandArgument.ToString());
            string commandName = e.CommandName;
            if (commandName == DSybBGoxZ.a.AGL9("YwBtAGQARABlAGwA"))
            {
                bllFriendLink.Delete(id);
                MessageBox.Show(this.Page, DSybBGoxZ.a.AGL9("IFJklhBin1I="));
                BindDataList(1);
            }
            else if (commandName == DSybBGoxZ.a.AGL9("YwBtAGQARQBkAGkAdAA="))
            {
                Response.Redirect(DSybBGoxZ.a.AGL9("RgByAGkAZQBuAGQATABpAG4AawBFAGQAaQB0AC4AYQBzAHAAeAA/AEkAZAA9AA==") + id);
            }
            else if (commandName == DSybBGoxZ.a.AGL9("YwBtAGQAQQB1AGQAaQB0AA=="))
            {
                bllFriendLink.Audit(id,1);
                BindDataList(1);
            }
            else if (commandName == DSybBGoxZ.a.AGL9("YwBtAGQARgByAGUAZQB6AGUA"))
            {
                bllFriendLink.Audit(id,2);
                BindDataList(1);
            }
        }
        protected void btnDelete_Click(object sender, EventArgs e)
        {
            string LinkLists = WebControlHelper.GetGridViewSelectedItemValues(GridView1, 0, DSybBGoxZ.a.AGL9("YwBoAGsASQB0AGUAbQA="));

            if (LinkLists.Length > 0)
            {
                bllFriendLink.DeleteAll(LinkLists);
                MessageBox.Show(this.Page, DSybBGoxZ.a.AGL9("IFJklhBin1I="));
                BindDataList(1);
            }
            else
            {
                MessageBox.Show(this.Page, DSybBGoxZ.a.AGL9("94sJkOligYkgUmSWhHZ5mAH/"));
                BindDataList(AspNetPager1.CurrentPageIndex);
            }
        }

        protected void btnSearch_Click(object sender, EventArgs e)
        {
            Filter = "";

            Filter += FilterHelper.AddFilter(DSybBGoxZ.a.AGL9("VwBlAGIATgBhAG0AZQA="), txtWebName.Text, System.Data.DbType.String, CompareOption.Like);
            Filter += FilterHelper.AddFilter(AppConfig.GetRealTableName(DSybBGoxZ.a.AGL9("RgByAGkAZQBuAGQATABpAG4AawA=")) + DSybBGoxZ.a.AGL9("LgBDAHIAZQBhAHQAZQBEAGEAdABlAA=="), txtUpDateStart.Text, System.Data.DbType.DateTime, CompareOption.LessEquals);
            DateTime createDateEnd;
            if (DateTime.TryParse(txtUpDateEnd.Text, out createDateEnd))
            {
                Filter += FilterHelper.AddFilter(AppConfig.GetRealTableName(DSybBGoxZ.a.AGL9("RgByAGkAZQBuAGQATABpAG4AawA=")) + DSybBGoxZ.a.AGL9("LgBDAHIAZQBhAHQAZQBEAGEAdABlAA=="), Convert.ToDateTime(txtUpDateEnd.Text).AddDays(1).ToString(DSybBGoxZ.a.AGL9("eQB5AHkAeQAtAE0ATQAtAGQAZAA=")), System.Data.DbType.DateTime, CompareOption.Less);
            }

            if (ddlAuditState.SelectedIndex > 0) Filter += FilterHelper.AddFilter(DSybBGoxZ.a.AGL9("QQB1AGQAaQB0AFMAdABhAHQAZQA="), ddlAuditState.SelectedValue, System.Data.DbType.Int32, CompareOption.Equal);
            BindDataList(1);
        }
        protected void AspNetPager1_PageChanged(object src, Wuqi.Webdiyer.PageChangedEventArgs e)
        {
            AspNetPager1.CurrentPageIndex = e.NewPageIndex;
            BindDataList(AspNetPager1.CurrentPageIndex);
        }
    }
}
