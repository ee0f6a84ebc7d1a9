<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="PG.aspx.cs" Inherits="RenroNo.AdmitCard.PG" %>

<!DOCTYPE html>
<html>
<head runat="server">
    <title>Post Graduate Admit Card</title>
</head>
<body>
    <form id="form1" runat="server">
        <h2>Post Graduate Admit Card</h2>
        Form No.:
        <asp:TextBox ID="txtfromNo" runat="server"></asp:TextBox>
        <asp:Button ID="btnSave" runat="server" Text="Search" OnClick="btnSave_Click" />
    </form>
</body>
</html>
