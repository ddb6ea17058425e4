<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="Analytics.aspx.cs" Inherits="RequisitionsManagement.Reports.Analytics" %>
<%@ Register Assembly="Microsoft.ReportViewer.WebForms" Namespace="Microsoft.Reporting.WebForms" TagPrefix="rsweb" %>
<!DOCTYPE html>
<html>
<head>
    <title>My analytics</title>
</head>
<body>
    <p><a href="../Analytics/Index">Analytics</a> | <a href="../Home/Index">Home</a></p>
    <h1>My analytics</h1>
    <form id="form1" runat="server">
        <asp:ScriptManager ID="scriptManager" runat="server" />
        <asp:DropDownList ID="ReportList" runat="server" AutoPostBack="true" OnSelectedIndexChanged="ReportList_SelectedIndexChanged" />
        <rsweb:ReportViewer ID="ReportViewer1" runat="server" />
        <asp:DropDownList ID="ReportList2" runat="server" AutoPostBack="true" OnSelectedIndexChanged="ReportList2_SelectedIndexChanged" />
        <rsweb:ReportViewer ID="ReportViewer2" runat="server" />
        <asp:TextBox ID="ErrorMsg" runat="server" ReadOnly="true" BorderStyle="None" Width="100%" />
    </form>
</body>
</html>
