<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="FriendLinkEdit.aspx.cs" Inherits="CyleRio.Web.Admin.Sys.FriendLinkEdit" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server">
    <title>FriendLink</title>
</head>
<body>
    <form id="form1" runat="server" enctype="multipart/form-data">
        <asp:TextBox ID="txtWebName" runat="server" />
        <asp:TextBox ID="txtWebUrl" runat="server" />
        <div id="divFriendLinkImg" runat="server">
            <asp:Image ID="imgFriendLinkImage" runat="server" />
        </div>
        <asp:FileUpload ID="fileupFriendLink" runat="server" />
        <asp:Button ID="btnSave" runat="server" Text="Save" OnClick="btnSave_Click" />
        <asp:Button ID="btnBack" runat="server" Text="Back" OnClick="btnBack_Click" />
    </form>
</body>
</html>
