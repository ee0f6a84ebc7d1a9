<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="LLB_LLM.aspx.cs" Inherits="RenroNo.AdmitCard.LLB_LLM" %>

<!DOCTYPE html>
<html>
<head runat="server">
    <title>LL.B. Semester Admit Card</title>
</head>
<body>
    <form id="form1" runat="server">
        <h2>LL.B. Semester Admit Card</h2>
        Form No.:
        <asp:TextBox ID="txtfromNo" runat="server"></asp:TextBox>
        <asp:Button ID="btnSave" runat="server" Text="Search" OnClick="btnSave_Click" />
    </form>
</body>
</html>
