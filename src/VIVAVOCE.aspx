<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="VIVAVOCE.aspx.cs" Inherits="RenroNo.VIVAVOCE" %>

<!DOCTYPE html>
<html>
<head runat="server">
    <title>Viva-Voce List</title>
</head>
<body>
    <form runat="server">
        <asp:Label ID="Label1" runat="server" Text="Viva-Voce List"></asp:Label>
        <asp:GridView ID="GridView1" runat="server"></asp:GridView>
        <asp:GridView ID="GridView2" runat="server"></asp:GridView>
        <asp:GridView ID="grddata" runat="server" OnPreRender="grddata_PreRender"></asp:GridView>
    </form>
</body>
</html>
