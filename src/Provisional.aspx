<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="Provisional.aspx.cs" Inherits="RenroNo.Provisional" %>

<!DOCTYPE html>
<html>
<head runat="server">
    <title>Provisional Certificate</title>
</head>
<body>
    <form id="form1" runat="server">
        <asp:HiddenField ID="hndPK_Registration_ID" runat="server" />
        <h2>PROVISIONAL CERTIFICATE</h2>
        <table>
            <tr><td>Sr. No.</td><td><asp:Label ID="lblSrno" runat="server"></asp:Label></td>
                <td>Date</td><td><asp:Label ID="lblCurrentDate" runat="server"></asp:Label></td></tr>
            <tr><td>Examination</td><td><asp:Label ID="lblExamName" runat="server"></asp:Label></td>
                <td>Roll No.</td><td><asp:Label ID="lblRollNo" runat="server"></asp:Label></td></tr>
            <tr><td>Enrollment No.</td><td><asp:Label ID="lblEnrollment" runat="server"></asp:Label></td>
                <td>Category</td><td><asp:Label ID="lblCategory" runat="server"></asp:Label></td></tr>
            <tr><td>Name</td><td><asp:Label ID="lblStudentName" runat="server"></asp:Label></td>
                <td>Medium</td><td><asp:Label ID="lblMedium" runat="server"></asp:Label></td></tr>
            <tr><td>Father's Name</td><td><asp:Label ID="lblFatherName" runat="server"></asp:Label></td>
                <td>Mother's Name</td><td><asp:Label ID="lblMotherName" runat="server"></asp:Label></td></tr>
            <tr><td>College</td><td colspan="3"><asp:Label ID="lblCollegeName" runat="server"></asp:Label></td></tr>
        </table>
        <h3>Compulsory subjects</h3>
        <asp:GridView ID="grdcomp1" runat="server"></asp:GridView>
        <h3>Part subjects</h3>
        <asp:GridView ID="grdpart1" runat="server"></asp:GridView>
        <p>
            The candidate is provisionally admitted to
            <asp:Label ID="lblNextYear" runat="server"></asp:Label>.
        </p>
    </form>
</body>
</html>
