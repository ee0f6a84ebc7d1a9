<%@ Page Language="C#" AutoEventWireup="true" Inherits="RenroNo.AdmitCard.Print_Admit_Card" %>

<!DOCTYPE html>
<html>
<head runat="server">
    <title>Admit Card</title>
</head>
<body>
    <form id="form1" runat="server">
        <h2>Admit Card</h2>
        <asp:DetailsView ID="dvcandidate" runat="server"></asp:DetailsView>
        <br />
        <asp:GridView ID="grdpapers" runat="server"></asp:GridView>
    </form>
</body>
</html>
