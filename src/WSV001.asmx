<%@ WebService Language="C#" CodeBehind="WSV001.asmx.cs" Class="WSV001.WSVP" %>
