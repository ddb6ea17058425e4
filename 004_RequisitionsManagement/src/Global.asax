<%@ Application Codebehind="Global.asax.cs" Inherits="RequisitionsManagement.MvcApplication" Language="C#" %>
