<%@ Application Inherits="WSV001.Global" Language="C#" %>
