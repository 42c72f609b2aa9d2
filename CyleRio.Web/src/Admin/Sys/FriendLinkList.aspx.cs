/*
 * Paged administration list of the current site's friend links, with search, per-row audit,
 * freeze, edit and delete, and a bulk delete of selected rows. All reloads go through
 * BindDataList, which joins a site clause with the search Filter held in ViewState, so a search
 * stays in force across paging and row commands until the next search replaces it. RowDataBound
 * turns AuditState into status text and decides which of the audit and freeze buttons each row
 * shows. RowCommand then acts on the Guid in the command argument and reloads.
 */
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
                if (!string.IsNullOrEmpty(Request[NativeRuntime.NativeLoader.DecodeString("SQBkAA==")]))
                {
                    return int.Parse(Request[NativeRuntime.NativeLoader.DecodeString("SQBkAA==")]);
                }
                return 0;
            }
        }
        /// <summary>
        /// ViewState keeps the search clause between postbacks; btnSearch_Click rebuilds it from
        /// scratch, and an unset value reads as empty.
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
        protected void BindDataList(int pageindex)
        {
            string filter = "";
            // The site clause always comes first, then the search clauses are appended unchanged.
            filter += NativeRuntime.NativeLoader.DecodeString("IABTAGkAdABlAEkAZAA9AA==") + this.SiteId;
            filter += this.Filter;
            AspNetPager1.CurrentPageIndex = pageindex;
            int recordCount = 0;
            // recordCount comes back by reference as the total number of matches, not the size of
            // this page; the last argument is the decoded sort order.
            List<FriendLinkModel> lists = bllFriendLink.GetList(AspNetPager1.PageSize, pageindex, ref recordCount, filter, NativeRuntime.NativeLoader.DecodeString("SQBkACAAZABlAHMAYwA="));
            WebControlHelper.BindGridView<FriendLinkModel>(GridView1, lists, typeof(FriendLinkModel));
            // RecordCount must be set before PageCount is read on the next line, since the pager
            // derives the page count from it; with 25 records and a page size of 10, the info text
            // reports 3 pages.
            AspNetPager1.RecordCount = recordCount;
            AspNetPager1.CustomInfoText = NativeRuntime.NativeLoader.DecodeString("cVE=") + recordCount.ToString() + NativeRuntime.NativeLoader.DecodeString("YWewi1VfLAA=") + AspNetPager1.PageCount.ToString() + NativeRuntime.NativeLoader.DecodeString("dZgsAFNfTVI=") + pageindex + NativeRuntime.NativeLoader.DecodeString("dZg=");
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
                BindDataList(1);
                // The bulk delete button gets a client-side confirm script. It is added only on
                // the first request because control attributes persist in ViewState.
                this.btnDelete.Attributes.Add(NativeRuntime.NativeLoader.DecodeString("bwBuAGMAbABpAGMAawA="), NativeRuntime.NativeLoader.DecodeString("cgBlAHQAdQByAG4AIABjAG8AbgBmAGkAcgBtACgAJwAvZiZUIFJklkBiCZCwi1VfJwApAA=="));
            }
        }

        protected void btnAdd_Click(object sender, EventArgs e)
        {
            Response.Redirect(NativeRuntime.NativeLoader.DecodeString("RgByAGkAZQBuAGQATABpAG4AawBFAGQAaQB0AC4AYQBzAHAAeAA="));
        }

        protected void GridView1_RowDataBound(object sender, GridViewRowEventArgs e)
        {
            if (e.Row.RowType == DataControlRowType.DataRow)
            {
                LinkButton lbtnAudit = (LinkButton)e.Row.FindControl(NativeRuntime.NativeLoader.DecodeString("bABiAHQAbgBBAHUAZABpAHQA"));//审核
                LinkButton lbtnFreeze = (LinkButton)e.Row.FindControl(NativeRuntime.NativeLoader.DecodeString("bABiAHQAbgBGAHIAZQBlAHoAZQA="));//冻结
                LinkButton linkDel = (LinkButton)e.Row.FindControl(NativeRuntime.NativeLoader.DecodeString("bABiAHQAbgBEAGUAbAA="));//删除
                FriendLinkModel model = (FriendLinkModel)e.Row.DataItem;
                int colIndex = WebControlHelper.GetColumnIndexByCaption(GridView1, NativeRuntime.NativeLoader.DecodeString("+22gUvZl9JU="));
                // A default CreateDate means none was stored, so the creation column shows the
                // decoded placeholder instead of the default value.
                if (model.CreateDate == default(DateTime))
                {
                    e.Row.Cells[colIndex].Text = NativeRuntime.NativeLoader.DecodeString("LQA=");
                }
                // AuditState 1 shows only the freeze button; any other state shows only the audit
                // button, whose label differs between state 0 and the remaining states.
                lbtnAudit.Visible = model.AuditState != 1;
                lbtnFreeze.Visible = (model.AuditState == 1);
                if (model.AuditState == 0)
                    lbtnAudit.Text = NativeRuntime.NativeLoader.DecodeString("oVs4aA=="); //审核
                else lbtnAudit.Text = NativeRuntime.NativeLoader.DecodeString("L1QodQ==");
                if (model.AuditState == 1)
                    lbtnFreeze.Text = NativeRuntime.NativeLoader.DecodeString("gXkodQ==");
                // Each row's delete link gets the same confirm script, so the postback happens
                // only if the user accepts.
                linkDel.Attributes.Add(NativeRuntime.NativeLoader.DecodeString("bwBuAGMAbABpAGMAawA="), NativeRuntime.NativeLoader.DecodeString("cgBlAHQAdQByAG4AIABjAG8AbgBmAGkAcgBtACgAJwAvZiZUIFJklkBiCZCwi1VfJwApAA=="));

                // Status text follows the same split: 0, 1 and every other value each get their
                // own label.
                colIndex = WebControlHelper.GetColumnIndexByCaption(GridView1, NativeRuntime.NativeLoader.DecodeString("tnIBYA=="));  //状态	
                if (model.AuditState == 0) e.Row.Cells[colIndex].Text = NativeRuntime.NativeLoader.DecodeString("KmehWzho"); //未审核
                else if (model.AuditState == 1) e.Row.Cells[colIndex].Text = NativeRuntime.NativeLoader.DecodeString("L1QodQ==");
                else e.Row.Cells[colIndex].Text = NativeRuntime.NativeLoader.DecodeString("gXkodQ==");
            }
        }
        protected void GridView1_RowCommand(object sender, GridViewCommandEventArgs e)
        {
            // The argument is parsed as a Guid before the command name is checked, so every
            // command button in the row must carry the row's Guid.
            Guid id = new Guid(e.CommandArgument.ToString());
            string commandName = e.CommandName;
            // Delete, audit and freeze all reload at page one afterwards; edit leaves the page by
            // redirect, with the Id appended to the query.
            if (commandName == NativeRuntime.NativeLoader.DecodeString("YwBtAGQARABlAGwA"))
            {
                bllFriendLink.Delete(id);
                MessageBox.Show(this.Page, NativeRuntime.NativeLoader.DecodeString("IFJklhBin1I="));
                BindDataList(1);
            }
            else if (commandName == NativeRuntime.NativeLoader.DecodeString("YwBtAGQARQBkAGkAdAA="))
            {
                Response.Redirect(NativeRuntime.NativeLoader.DecodeString("RgByAGkAZQBuAGQATABpAG4AawBFAGQAaQB0AC4AYQBzAHAAeAA/AEkAZAA9AA==") + id);
            }
            else if (commandName == NativeRuntime.NativeLoader.DecodeString("YwBtAGQAQQB1AGQAaQB0AA=="))
            {
                // Audit sets state 1 and freeze sets state 2, matching the labels RowDataBound
                // shows for those values.
                bllFriendLink.Audit(id,1);
                BindDataList(1);
            }
            else if (commandName == NativeRuntime.NativeLoader.DecodeString("YwBtAGQARgByAGUAZQB6AGUA"))
            {
                bllFriendLink.Audit(id,2);
                BindDataList(1);
            }
        }
        protected void btnDelete_Click(object sender, EventArgs e)
        {
            // The selected rows come back as one string; an empty string means nothing was chosen.
            string LinkLists = WebControlHelper.GetGridViewSelectedItemValues(GridView1, 0, NativeRuntime.NativeLoader.DecodeString("YwBoAGsASQB0AGUAbQA="));

            if (LinkLists.Length > 0)
            {
                bllFriendLink.DeleteAll(LinkLists);
                MessageBox.Show(this.Page, NativeRuntime.NativeLoader.DecodeString("IFJklhBin1I="));
                BindDataList(1);
            }
            else
            {
                MessageBox.Show(this.Page, NativeRuntime.NativeLoader.DecodeString("94sJkOligYkgUmSWhHZ5mAH/"));
                // With nothing selected, the current page is rebound instead of jumping back to
                // page one.
                BindDataList(AspNetPager1.CurrentPageIndex);
            }
        }

        protected void btnSearch_Click(object sender, EventArgs e)
        {
            // The filter is cleared first so that earlier criteria never carry over into a new
            // search.
            Filter = "";

            Filter += FilterHelper.AddFilter(NativeRuntime.NativeLoader.DecodeString("VwBlAGIATgBhAG0AZQA="), txtWebName.Text, System.Data.DbType.String, CompareOption.Like);
            // The start date text is passed as entered and compared greater-or-equal against the
            // creation date column of the real table name.
            Filter += FilterHelper.AddFilter(AppConfig.GetRealTableName(NativeRuntime.NativeLoader.DecodeString("RgByAGkAZQBuAGQATABpAG4AawA=")) + NativeRuntime.NativeLoader.DecodeString("LgBDAHIAZQBhAHQAZQBEAGEAdABlAA=="), txtUpDateStart.Text, System.Data.DbType.DateTime, CompareOption.GreaterEquals);
            DateTime createDateEnd;
            // The end date is used only if it parses. It is moved forward one day, formatted, and
            // compared with Less, so rows from anywhere within the chosen end day still match.
            if (DateTime.TryParse(txtUpDateEnd.Text, out createDateEnd))
            {
                Filter += FilterHelper.AddFilter(AppConfig.GetRealTableName(NativeRuntime.NativeLoader.DecodeString("RgByAGkAZQBuAGQATABpAG4AawA=")) + NativeRuntime.NativeLoader.DecodeString("LgBDAHIAZQBhAHQAZQBEAGEAdABlAA=="), Convert.ToDateTime(txtUpDateEnd.Text).AddDays(1).ToString(NativeRuntime.NativeLoader.DecodeString("eQB5AHkAeQAtAE0ATQAtAGQAZAA=")), System.Data.DbType.DateTime, CompareOption.Less);
            }

            // Index 0 of the audit drop-down adds no clause, so every state is listed; the other
            // entries filter on their value as an Int32.
            if (ddlAuditState.SelectedIndex > 0) Filter += FilterHelper.AddFilter(NativeRuntime.NativeLoader.DecodeString("QQB1AGQAaQB0AFMAdABhAHQAZQA="), ddlAuditState.SelectedValue, System.Data.DbType.Int32, CompareOption.Equal);
            BindDataList(1);
        }
        protected void AspNetPager1_PageChanged(object src, Wuqi.Webdiyer.PageChangedEventArgs e)
        {
            // The new index is stored on the pager before rebinding, and BindDataList then sets it
            // again from the same value.
            AspNetPager1.CurrentPageIndex = e.NewPageIndex;
            BindDataList(AspNetPager1.CurrentPageIndex);
        }
    }
}
