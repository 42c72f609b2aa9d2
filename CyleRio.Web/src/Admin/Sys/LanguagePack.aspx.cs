/*
 * Edits the language pack XML file for the language chosen in ddlLanguage, one grid row per child
 * element of the file's root. BindData reads the file into a three-column DataTable for GridView1.
 * SaveLanguagePack writes each row's text box back into the same file; it creates missing elements
 * and starts from a fixed skeleton when the file does not exist. After a successful save, or on
 * the cache button alone, CyleRio.Shop.LanguagePack.UpdateLanguage is called for the selected
 * language.
 */
using System;
using System.Data;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.IO;
using CyleRio.Library;
using System.Xml;
using CyleRio.Shop;

namespace CyleRio.Web.Admin.Sys
{
    public partial class LanguagePack : AdminPagebase
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!HasPermission(NativeRuntime.NativeLoader.DecodeString("cwB5AHMAdABlAG0A"), CyleRio.Entity.OperateType.Edit))//系统
            {
                ShowNotPermissionTip("");
                return;
            }
            if (!IsPostBack)
            {
                BindData();
            }
        }

        /// <summary>
        /// 绑定语言包信息
        /// </summary>
        private void BindData()
        {
            DataTable dtLanguagePack = new DataTable();
            dtLanguagePack.Columns.Add(new DataColumn(NativeRuntime.NativeLoader.DecodeString("SwBlAHkA")));  //Key
            dtLanguagePack.Columns.Add(new DataColumn(NativeRuntime.NativeLoader.DecodeString("RABlAHMAYwA=")));  //Desc
            dtLanguagePack.Columns.Add(new DataColumn(NativeRuntime.NativeLoader.DecodeString("VgBhAGwAdQBlAA=="))); //Value

            // The path is the decoded folder prefix, the selected value and the decoded extension,
            // mapped to a physical path; the save routine builds the same path.
            string XmlFilename = Common.GetMapPath(NativeRuntime.NativeLoader.DecodeString("fgAvAGMAbwBuAGYAaQBnAC8ATABhAG4AZwB1AGEAZwBlAC8A") + ddlLanguage.SelectedValue + NativeRuntime.NativeLoader.DecodeString("LgB4AG0AbAA="));

            XmlDocument xdoc = null;
            // A missing file leaves xdoc null, and the empty table is still bound, so the grid
            // shows no rows instead of failing.
            if (File.Exists(XmlFilename))
            {
                xdoc = new XmlDocument();
                // With no resolver, external references in the file are not fetched while it
                // loads.
                xdoc.XmlResolver = null;
                xdoc.Load(XmlFilename);
            }
            if (xdoc != null)
            {
                foreach (XmlNode curNode in xdoc.DocumentElement.ChildNodes)
                {
                    // Every child of the root must be an element; the cast throws on a comment or
                    // text node.
                    XmlElement xe = (XmlElement)curNode;
                    DataRow curRow = dtLanguagePack.NewRow();
                    dtLanguagePack.Rows.Add(curRow);
                    // Element names are lowercased for the key, and the save routine lowercases
                    // the grid text again before looking up the node.
                    curRow[NativeRuntime.NativeLoader.DecodeString("SwBlAHkA")] = xe.Name.ToLower();
                    curRow[NativeRuntime.NativeLoader.DecodeString("RABlAHMAYwA=")] = xe.GetAttribute(NativeRuntime.NativeLoader.DecodeString("RABlAHMAYwA="));
                    curRow[NativeRuntime.NativeLoader.DecodeString("VgBhAGwAdQBlAA==")] = xe.InnerText;
                }
            }
            this.GridView1.DataSource = dtLanguagePack;
            this.GridView1.DataBind();
        }

        /// <summary>
        /// 保存语言包
        /// </summary>
        protected bool SaveLanguagePack()
        {
            // An empty language selection stops the save before any file is touched.
            if (string.IsNullOrEmpty(ddlLanguage.SelectedValue))
            {
                MessageBox.Show(this.Page, NativeRuntime.NativeLoader.DecodeString("94sJkOli7YsAint8K1I="));
                return false;
            }
            XmlDocument xdoc = new XmlDocument();
            xdoc.XmlResolver = null;
            String XmlFilename = Common.GetMapPath(NativeRuntime.NativeLoader.DecodeString("fgAvAGMAbwBuAGYAaQBnAC8ATABhAG4AZwB1AGEAZwBlAC8A") + ddlLanguage.SelectedValue + NativeRuntime.NativeLoader.DecodeString("LgB4AG0AbAA="));

            if (File.Exists(XmlFilename))
            {
                xdoc.Load(XmlFilename);
            }
            else
            {
                // A missing file starts from the decoded skeleton document, so DocumentElement
                // exists for the loop below.
                xdoc.LoadXml(NativeRuntime.NativeLoader.DecodeString("PAA/AHgAbQBsACAAdgBlAHIAcwBpAG8AbgA9ACIAMQAuADAAIgAgAGUAbgBjAG8AZABpAG4AZwA9ACIAVQBUAEYALQA4ACIAPwA+ADwATABhAG4AZwB1AGEAZwBlAD4APAAvAEwAYQBuAGcAdQBhAGcAZQA+AA=="));
            }
            foreach (GridViewRow dr in GridView1.Rows)
            {
                // The key is read as the displayed text of cell 1, so the grid's column order must
                // keep the key in that position.
                string name = dr.Cells[1].Text.ToLower();
                string value = ((TextBox)dr.FindControl(NativeRuntime.NativeLoader.DecodeString("dAB4AHQAVgBhAGwAdQBlAA=="))).Text;
                // Existing nodes are reused and missing ones are created under the root, so grid
                // keys absent from the file are added on save; values are trimmed.
                XmlNode xn = XmlHelper.NodeFindOrCreate(xdoc.DocumentElement, name);
                xn.InnerText = value.Trim();
            }
            // The whole document is written back over the file.
            xdoc.Save(XmlFilename);
            MessageBox.Show(this.Page, NativeRuntime.NativeLoader.DecodeString("3U9YWxBin1IB/w=="));
            return true;
        }

        protected void ddlLanguage_SelectedIndexChanged(object sender, EventArgs e)
        {
            BindData();
        }

        protected void btnSave_Click(object sender, EventArgs e)
        {
            if (!this.SaveLanguagePack())
                return;
            // UpdateLanguage runs only after a successful write. SaveLanguagePack has already
            // shown its own message, so a successful save shows two.
            CyleRio.Shop.LanguagePack.UpdateLanguage(this.ddlLanguage.SelectedValue);
            MessageBox.Show(this.Page, NativeRuntime.NativeLoader.DecodeString("3U9YWxBin1I="));
        }

        /// <summary>
        /// Calls UpdateLanguage for the selected language without saving the grid first.
        /// </summary>
        protected void btnCache_Click(object sender, EventArgs e)
        {
            //选择更新
            CyleRio.Shop.LanguagePack.UpdateLanguage(this.ddlLanguage.SelectedValue);
            MessageBox.Show(this.Page, NativeRuntime.NativeLoader.DecodeString("9GawZRBin1I="));
        }
    }
}
