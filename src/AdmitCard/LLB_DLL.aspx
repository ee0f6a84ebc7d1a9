<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="LLB_DLL.aspx.cs" Inherits="RenroNo.AdmitCard.LLB_DLL" %>

<!DOCTYPE html>
<html>
<head runat="server">
    <title>LL.M. / LL.B. / D.L.L. Admit Card</title>
</head>
<body>
    <form id="form1" runat="server">
        <h2>LL.M. / LL.B. / D.L.L. Admit Card</h2>
        Form No.:
        <asp:TextBox ID="txtfromNo" runat="server"></asp:TextBox>
        <asp:Button ID="btnSave" runat="server" Text="Search" OnClick="btnSave_Click" />
    </form>
</body>
</html>
