<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="Default.aspx.cs" Inherits="CyleRio.Web.Default" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <title></title>
    <meta name="keywords" content="" runat="server" id="metaKeywords" />
    <meta name="description" content="" runat="server" id="metaDescription" />
</head>
<body>
    <asp:PlaceHolder ID="phWidgets" runat="server" />
</body>
</html>
