<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="ProvisionalLogin.aspx.cs" Inherits="RenroNo.ProvisionalLogin" %>

<!DOCTYPE html>
<html>
<head runat="server">
    <title>Provisional Certificate</title>
</head>
<body>
    <form runat="server">
        <asp:Label ID="Label1" runat="server" Text="Provisional Certificate"></asp:Label>
        <br />
        Form No.:
        <asp:TextBox ID="txtfrmrefno" runat="server"></asp:TextBox>
        <asp:Button ID="btnreprint" runat="server" Text="Show" OnClick="btnreprint_Click" />
    </form>
</body>
</html>
