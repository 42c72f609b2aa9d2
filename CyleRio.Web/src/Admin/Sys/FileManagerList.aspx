<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="FileManagerList.aspx.cs" Inherits="CyleRio.Web.Admin.Sys.FileManagerList" %>
<%@ Register Assembly="CyleRio.Web" Namespace="Wuqi.Webdiyer" TagPrefix="webdiyer" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server">
    <title>FileManager</title>
</head>
<body>
    <form id="form1" runat="server">
        <asp:Button ID="btnDelete" runat="server" Text="Purge deleted" OnClick="btnDelete_Click" />
        <asp:GridView ID="GridView1" runat="server" AutoGenerateColumns="false" DataKeyNames="Id" OnRowCommand="GridView1_RowCommand" OnRowDataBound="GridView1_RowDataBound">
            <Columns>
                <asp:BoundField DataField="Path" HeaderText="Path" />
                <asp:TemplateField HeaderText="是否已删除" />
                <asp:TemplateField HeaderText="上传方式" />
                <asp:TemplateField HeaderText="大小" />
                <asp:BoundField DataField="CreateDate" HeaderText="CreateDate" />
                <asp:TemplateField>
                    <ItemTemplate>
                        <asp:LinkButton ID="lbtnDel" runat="server" CommandName="Del" CommandArgument='<%# Eval("Id") %>' Text="Del" />
                    </ItemTemplate>
                </asp:TemplateField>
            </Columns>
        </asp:GridView>
        <webdiyer:AspNetPager ID="pager" runat="server" OnPageChanged="pager_PageChanged" />
    </form>
</body>
</html>
