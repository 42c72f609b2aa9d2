<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="FriendLinkList.aspx.cs" Inherits="CyleRio.Web.Admin.Sys.FriendLinkList" %>
<%@ Register Assembly="CyleRio.Web" Namespace="Wuqi.Webdiyer" TagPrefix="webdiyer" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server">
    <title>FriendLink</title>
</head>
<body>
    <form id="form1" runat="server">
        <asp:TextBox ID="txtWebName" runat="server" />
        <asp:TextBox ID="txtUpDateStart" runat="server" />
        <asp:TextBox ID="txtUpDateEnd" runat="server" />
        <asp:DropDownList ID="ddlAuditState" runat="server">
            <asp:ListItem Value="" Text="All" />
            <asp:ListItem Value="0" Text="Not audited" />
            <asp:ListItem Value="1" Text="Enabled" />
            <asp:ListItem Value="2" Text="Frozen" />
        </asp:DropDownList>
        <asp:Button ID="btnSearch" runat="server" Text="Search" OnClick="btnSearch_Click" />
        <asp:Button ID="btnAdd" runat="server" Text="Add" OnClick="btnAdd_Click" />
        <asp:Button ID="btnDelete" runat="server" Text="Delete selected" OnClick="btnDelete_Click" />
        <asp:GridView ID="GridView1" runat="server" AutoGenerateColumns="false" DataKeyNames="Id" OnRowCommand="GridView1_RowCommand" OnRowDataBound="GridView1_RowDataBound">
            <Columns>
                <asp:TemplateField>
                    <ItemTemplate><asp:CheckBox ID="chkItem" runat="server" /></ItemTemplate>
                </asp:TemplateField>
                <asp:BoundField DataField="WebName" HeaderText="WebName" />
                <asp:BoundField DataField="WebUrl" HeaderText="WebUrl" />
                <asp:BoundField DataField="CreateDate" HeaderText="添加时间" DataFormatString="{0:yyyy-MM-dd}" />
                <asp:TemplateField HeaderText="状态" />
                <asp:TemplateField>
                    <ItemTemplate>
                        <asp:LinkButton ID="lbtnAudit" runat="server" CommandName="cmdAudit" CommandArgument='<%# Eval("Id") %>' />
                        <asp:LinkButton ID="lbtnFreeze" runat="server" CommandName="cmdFreeze" CommandArgument='<%# Eval("Id") %>' />
                        <asp:LinkButton ID="lbtnEdit" runat="server" CommandName="cmdEdit" CommandArgument='<%# Eval("Id") %>' Text="Edit" />
                        <asp:LinkButton ID="lbtnDel" runat="server" CommandName="cmdDel" CommandArgument='<%# Eval("Id") %>' Text="Delete" />
                    </ItemTemplate>
                </asp:TemplateField>
            </Columns>
        </asp:GridView>
        <webdiyer:AspNetPager ID="AspNetPager1" runat="server" OnPageChanged="AspNetPager1_PageChanged" />
    </form>
</body>
</html>
