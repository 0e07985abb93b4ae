<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="Login.aspx.cs" Inherits="WSV001.Account.Login" %>
<!DOCTYPE html>
<html>
<head runat="server"><title>Log In</title></head>
<body>
    <form runat="server">
        <asp:Login ID="LoginUser" runat="server" />
        <asp:HyperLink ID="RegisterHyperLink" runat="server">Register</asp:HyperLink>
    </form>
</body>
</html>
