<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="BED.aspx.cs" Inherits="RenroNo.AdmitCard.BED" %>

<!DOCTYPE html>
<html>
<head runat="server">
    <title>B.Ed. Admit Card</title>
</head>
<body>
    <form id="form1" runat="server">
        <h2>B.Ed. Admit Card</h2>
        Form No.:
        <asp:TextBox ID="txtfromNo" runat="server"></asp:TextBox>
        <asp:Button ID="btnSave" runat="server" Text="Search" OnClick="btnSave_Click" />
    </form>
</body>
</html>
