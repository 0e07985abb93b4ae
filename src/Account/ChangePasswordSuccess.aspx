<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="ChangePasswordSuccess.aspx.cs" Inherits="WSV001.Account.ChangePasswordSuccess" %>
<!DOCTYPE html>
<html>
<head><title>Change Password</title></head>
<body>
    <p>Your password has been changed successfully.</p>
</body>
</html>
