<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="AdminAnalytics.aspx.cs" Inherits="RequisitionsManagement.Reports.AdminAnalytics" %>
<%@ Register Assembly="Microsoft.ReportViewer.WebForms" Namespace="Microsoft.Reporting.WebForms" TagPrefix="rsweb" %>
<!DOCTYPE html>
<html>
<head>
    <title>Analytics administration</title>
</head>
<body>
    <p><a href="../Analytics/Index">Analytics</a> | <a href="../Home/Index">Home</a></p>
    <h1>Analytics administration</h1>
    <form id="form1" runat="server">
        <asp:ScriptManager ID="scriptManager" runat="server" />
        <asp:TextBox ID="ErrorMsg" runat="server" ReadOnly="true" BorderStyle="None" Width="100%" />
        <asp:DropDownList ID="ReportList" runat="server" AutoPostBack="true" OnSelectedIndexChanged="ReportList_SelectedIndexChanged" />
        <rsweb:ReportViewer ID="ReportViewer1" runat="server" />
    </form>
</body>
</html>
