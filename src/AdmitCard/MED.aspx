<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="MED.aspx.cs" Inherits="RenroNo.AdmitCard.MED" %>

<!DOCTYPE html>
<html>
<head runat="server">
    <title>M.Ed. Admit Card</title>
</head>
<body>
    <form id="form1" runat="server">
        <h2>M.Ed. Admit Card</h2>
        Form No.:
        <asp:TextBox ID="txtfromNo" runat="server"></asp:TextBox>
        <asp:Button ID="btnSave" runat="server" Text="Search" OnClick="btnSave_Click" />
    </form>
</body>
</html>
