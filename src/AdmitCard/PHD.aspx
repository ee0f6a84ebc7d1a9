<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="PHD.aspx.cs" Inherits="RenroNo.AdmitCard.PHD" %>

<!DOCTYPE html>
<html>
<head runat="server">
    <title>Ph.D. Admit Card</title>
</head>
<body>
    <form id="form1" runat="server">
        <h2>Ph.D. Admit Card</h2>
        Form No.:
        <asp:TextBox ID="txtfromNo" runat="server"></asp:TextBox>
        <asp:Button ID="btnSave" runat="server" Text="Search" OnClick="btnSave_Click" />
    </form>
</body>
</html>
