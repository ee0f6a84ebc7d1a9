<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="SEM_ADMIT_CARD.aspx.cs" Inherits="RenroNo.AdmitCard.SEM_ADMIT_CARD" %>

<!DOCTYPE html>
<html>
<head runat="server">
    <title>Semester Admit Card</title>
</head>
<body>
    <form id="form1" runat="server">
        <h2>Semester Admit Card</h2>
        Form No.:
        <asp:TextBox ID="txtfromNo" runat="server"></asp:TextBox>
        <asp:Button ID="btnSave" runat="server" Text="Search" OnClick="btnSave_Click" />
    </form>
</body>
</html>
