using System;
using System.Data;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.IO;
using CyleRio.Library;
using System.Xml;
using CyleRio.Shop.Admin;
using CyleRio.Shop;

namespace CyleRio.Web.Admin.Sys
{
    public partial class LanguagePack : AdminPagebase
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                if (!HasPermission(DSybBGoxZ.a.AGL9("cwB5AHMAdABlAG0A"), CyleRio.Entity.OperateType.Edit))//系统
                {
                    ShowNotPermissionTip("");
                    return;
                }
                BindData();
            }
        }

        /// <summary>
        /// 绑定语言包信息
        /// </summary>
        private void BindData()
        {
            DataTable dtLanguagePack = new DataTable();
            dtLanguagePack.Columns.Add(new DataColumn(DSybBGoxZ.a.AGL9("SwBlAHkA")));  //Key
            dtLanguagePack.Columns.Add(new DataColumn(DSybBGoxZ.a.AGL9("RABlAHMAYwA=")));  //Desc
            dtLanguagePack.Columns.Add(new DataColumn(DSybBGoxZ.a.AGL9("VgBhAGwAdQBlAA=="))); //Value

            string XmlFilename = Common.GetMapPath(DSybBGoxZ.a.AGL9("fgAvAGMAbwBuAGYAaQBnAC8ATABhAG4AZwB1AGEAZwBlAC8A") + ddlLanguage.SelectedValue + DSybBGoxZ.a.AGL9("LgB4AG0AbAA="));

            XmlDocument xdoc = null;
            if (File.Exists(XmlFilename))
            {
                xdoc = new XmlDocument();
                xdoc.XmlResolver = null;
                xdoc.Load(XmlFilename);
            }
            if (xdoc != null)
            {
                foreach (XmlNode curNode in xdoc.DocumentElement.ChildNodes)
                {
                    XmlElement xe = (XmlElement)curNode;
                    DataRow curRow = dtLanguagePack.NewRow();
                    dtLanguagePack.Rows.Add(curRow);
                    curRow[DSybBGoxZ.a.AGL9("SwBlAHkA")] = xe.Name.ToLower();
                    curRow[DSybBGoxZ.a.AGL9("RABlAHMAYwA=")] = xe.GetAttribute(DSybBGoxZ.a.AGL9("RABlAHMAYwA="));
                    curRow[DSybBGoxZ.a.AGL9("VgBhAGwAdQBlAA==")] = xe.InnerText;
                }
            }
            this.GridView1.DataSource = dtLanguagePack;
            this.GridView1.DataBind();
        }

        /// <summary>
        /// 保存语言包
        /// </summary>
        protected void SaveLanguagePack()
        {
            if (string.IsNullOrEmpty(ddlLanguage.SelectedValue))
            {
                MessageBox.Show(this.Page, DSybBGoxZ.a.AGL9("94sJkOli7YsAint8K1I="));
                return;
            }
            XmlDocument xdoc = new XmlDocument();
            xdoc.XmlResolver = null;
            String XmlFilename = Common.GetMapPath(DSybBGoxZ.a.AGL9("fgAvAGMAbwBuAGYAaQBnAC8ATABhAG4AZwB1AGEAZwBlAC8A") + ddlLanguage.SelectedValue + DSybBGoxZ.a.AGL9("LgB4AG0AbAA="));

            if (File.Exists(XmlFilename))
            {
                xdoc.Load(XmlFilename);
            }
            else
            {
                xdoc.LoadXml(DSybBGoxZ.a.AGL9("PAA/AHgAbQBsACAAdgBlAHIAcwBpAG8AbgA9ACIAMQAuADAAIgAgAGUAbgBjAG8AZABpAG4AZwA9ACIAVQBUAEYALQA4ACIAPwA+ADwATABhAG4AZwB1AGEAZwBlAD4APAAvAEwAYQBuAGcAdQBhAGcAZQA+AA=="));
            }
            foreach (GridViewRow dr in GridView1.Rows)
            {
                string name = dr.Cells[1].Text.ToLower();
                string value = ((TextBox)dr.FindControl(DSybBGoxZ.a.AGL9("dAB4AHQAVgBhAGwAdQBlAA=="))).Text;
                XmlNode xn = XmlHelper.NodeFindOrCreate(xdoc.DocumentElement, name);
                xn.InnerText = value.Trim();
            }
            xdoc.Save(XmlFilename);
            MessageBox.Show(this.Page, DSybBGoxZ.a.AGL9("3U9YWxBin1IB/w=="));
        }

        protected void ddlLanguage_SelectedIndexChanged(object sender, EventArgs e)
        {
            BindData();
        }

        protected void btnSave_Click(object sender, EventArgs e)
        {
            this.SaveLanguagePack();
            CyleRio.Shop.LanguagePack.UpdateLanguage(this.ddlLanguage.SelectedValue);
            MessageBox.Show(this.Page, DSybBGoxZ.a.AGL9("3U9YWxBin1I="));
        }

        protected void btnCache_Click(object sender, EventArgs e)
        {
            //选择更新
            CyleRio.Shop.LanguagePack.UpdateLanguage(this.ddlLanguage.SelectedValue);
            MessageBox.Show(this.Page, DSybBGoxZ.a.AGL9("9GawZRBin1I="));
        }
    }
}
