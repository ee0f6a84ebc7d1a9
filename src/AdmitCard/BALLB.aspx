<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="BALLB.aspx.cs" Inherits="RenroNo.AdmitCard.BALLB" %>

<!DOCTYPE html>
<html>
<head runat="server">
    <title>B.A. LL.B. Admit Card</title>
</head>
<body>
    <form id="form1" runat="server">
        <h2>B.A. LL.B. Admit Card</h2>
        Form No.:
        <asp:TextBox ID="txtfromNo" runat="server"></asp:TextBox>
        <asp:Button ID="btnSave" runat="server" Text="Search" OnClick="btnSave_Click" />
    </form>
</body>
</html>
