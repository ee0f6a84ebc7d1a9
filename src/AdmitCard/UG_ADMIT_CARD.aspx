<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="UG_ADMIT_CARD.aspx.cs" Inherits="RenroNo.AdmitCard.UG_ADMIT_CARD" %>

<!DOCTYPE html>
<html>
<head runat="server">
    <title>Under Graduate Admit Card</title>
</head>
<body>
    <form id="form1" runat="server">
        <h2>Under Graduate Admit Card</h2>
        Form No.:
        <asp:TextBox ID="txtfromNo" runat="server"></asp:TextBox>
        <asp:Button ID="btnSave" runat="server" Text="Search" OnClick="btnSave_Click" />
    </form>
</body>
</html>
