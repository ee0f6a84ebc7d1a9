<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="Payment_Testing_Emitra.aspx.cs" Inherits="RenroNo.Payment_Testing_Emitra" %>

<!DOCTYPE html>
<html>
<head runat="server">
    <title>eMitra Payment Testing</title>
</head>
<body>
    <form runat="server">
        <asp:HiddenField ID="hdnmerchant" runat="server" />
        <asp:HiddenField ID="hdndate" runat="server" />
        <table>
            <tr><td>Request ID</td><td><input type="text" id="request_id" runat="server" /></td></tr>
            <tr><td>Merchant code</td><td><input type="text" id="MERCHANTCODE" runat="server" /></td></tr>
            <tr><td>Amount</td><td><input type="text" id="amount" runat="server" value="1.00" /></td></tr>
            <tr><td>Success URL</td><td><input type="text" id="ru" runat="server" /></td></tr>
            <tr><td>Failure URL</td><td><input type="text" id="fu" runat="server" /></td></tr>
            <tr><td>Other param 1</td><td><input type="text" id="OTHER_PARAM1" runat="server" /></td></tr>
            <tr><td>Other param 2</td><td><input type="text" id="OTHER_PARAM2" runat="server" /></td></tr>
            <tr><td>Other param 3</td><td><input type="text" id="OTHER_PARAM3" runat="server" /></td></tr>
            <tr><td>Request</td><td id="requeststr" runat="server"></td></tr>
            <tr><td>Checksum</td><td id="checksumstr" runat="server"></td></tr>
            <tr><td>Combined</td><td id="combstr" runat="server"></td></tr>
            <tr><td>Total</td><td id="totalstr" runat="server"></td></tr>
            <tr><td>URL</td><td id="url" runat="server"></td></tr>
        </table>
        <asp:Label ID="lblstr" runat="server"></asp:Label>
        <asp:Button ID="submit" runat="server" Text="Submit" />
        <asp:Button ID="Button1" runat="server" Text="Button" OnClick="Button1_Click" />
        <p>
            Fees: <asp:TextBox ID="txtfees" runat="server"></asp:TextBox>
            Merchant: <asp:TextBox ID="txtmerchant" runat="server"></asp:TextBox>
            Student: <asp:TextBox ID="txtstudent" runat="server"></asp:TextBox>
            College: <asp:TextBox ID="txtcollege" runat="server"></asp:TextBox>
            Mobile: <asp:TextBox ID="txtmobile" runat="server"></asp:TextBox>
            <asp:TextBox ID="TextBox2" runat="server"></asp:TextBox>
        </p>
        <asp:Button ID="btnpayfees" runat="server" Text="Pay fees" OnClick="btnpayfees_Click" />
    </form>
</body>
</html>
