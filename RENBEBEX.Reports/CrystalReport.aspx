<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="src/CrystalReport.aspx.cs" Inherits="RENBEBEX.Reports.CrystalReport" %>
<%@ Register Assembly="CrystalDecisions" Namespace="CrystalDecisions.Web" TagPrefix="CR" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <title>Report</title>
</head>
<body>
    <form id="form1" runat="server">
        <CR:CrystalReportViewer ID="crvReportViewer" runat="server" />
    </form>
</body>
</html>
