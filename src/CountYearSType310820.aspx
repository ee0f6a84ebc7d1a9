<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="CountYearSType310820.aspx.cs" Inherits="RenroNo.CountYearSType310820" %>

<!DOCTYPE html>
<html>
<head runat="server">
    <title>Candidate Counts</title>
</head>
<body>
    <form runat="server">
        <asp:Label ID="Label1" runat="server" Text="Candidate Counts"></asp:Label>
        <asp:Button ID="btnstatus" runat="server" Text="Refresh" OnClick="btnstatus_Click" />
        <asp:Button ID="btnExportToWord" runat="server" Text="Export to Word" OnClick="btnExportToWord_Click" />
        <asp:Button ID="btnExportToExcel" runat="server" Text="Export to Excel" OnClick="btnExportToExcel_Click" />
        <asp:Button ID="btnExportToPDF" runat="server" Text="Export to PDF" OnClick="btnExportToPDF_Click" />
        <h3>By college</h3>
        <asp:GridView ID="GridView1" runat="server"></asp:GridView>
        <h3>By year part and student type</h3>
        <asp:GridView ID="grddata" runat="server" OnPreRender="grddata_PreRender"></asp:GridView>
        <h3>By student type</h3>
        <asp:GridView ID="GridView2" runat="server"></asp:GridView>
    </form>
</body>
</html>
