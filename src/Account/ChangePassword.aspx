<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="ChangePassword.aspx.cs" Inherits="WSV001.Account.ChangePassword" %>
<!DOCTYPE html>
<html>
<head runat="server"><title>Change Password</title></head>
<body>
    <form runat="server">
        <asp:ChangePassword ID="ChangeUserPassword" runat="server" SuccessPageUrl="~/Account/ChangePasswordSuccess.aspx" />
    </form>
</body>
</html>
