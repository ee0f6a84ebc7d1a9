<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="Payment_Testing_Emitra_New.aspx.cs" Inherits="RenroNo.Payment_Testing_Emitra_New" %>

<!DOCTYPE html>
<html>
<head runat="server">
    <title>eMitra Payment</title>
</head>
<body>
    <form id="myform" runat="server" method="post" action="https://emitraApp.rajasthan.gov.in/emitraApps/emitraAggregatorR">
        <asp:HiddenField ID="MERCHANTCODE" runat="server" Value="YOUR_MERCHANT_CODE" />
        <asp:HiddenField ID="SERVICEID" runat="server" Value="YOUR_SERVICE_ID" />
        <asp:HiddenField ID="ENCDATA" runat="server" />
        <input type="submit" value="Pay" />
    </form>
</body>
</html>
