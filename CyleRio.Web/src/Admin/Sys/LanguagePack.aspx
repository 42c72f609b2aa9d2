<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="LanguagePack.aspx.cs" Inherits="CyleRio.Web.Admin.Sys.LanguagePack" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <title>LanguagePack</title>
</head>
<body>
    <form id="form1" runat="server">
        <asp:DropDownList ID="ddlLanguage" runat="server" AutoPostBack="true" OnSelectedIndexChanged="ddlLanguage_SelectedIndexChanged">
            <asp:ListItem Value="zh-cn" Text="中文" />
            <asp:ListItem Value="en-us" Text="English" />
        </asp:DropDownList>
        <asp:GridView ID="GridView1" runat="server" AutoGenerateColumns="false">
            <Columns>
                <asp:BoundField DataField="Desc" HeaderText="Desc" />
                <asp:BoundField DataField="Key" HeaderText="Key" />
                <asp:TemplateField HeaderText="Value">
                    <ItemTemplate><asp:TextBox ID="txtValue" runat="server" Text='<%# Eval("Value") %>' /></ItemTemplate>
                </asp:TemplateField>
            </Columns>
        </asp:GridView>
        <asp:Button ID="btnSave" runat="server" Text="Save" OnClick="btnSave_Click" />
        <asp:Button ID="btnCache" runat="server" Text="Refresh cache" OnClick="btnCache_Click" />
    </form>
</body>
</html>
