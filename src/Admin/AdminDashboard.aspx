<%@ Page Title="Admin Dashboard" Language="C#" MasterPageFile="~/Admin/Admin.Master" AutoEventWireup="true" CodeBehind="AdminDashboard.aspx.cs" Inherits="RenroNo.Admin.AdminDashboard" %>

<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:Label ID="Label1" runat="server" Text="Admin Dashboard"></asp:Label>
    <p>
        <asp:Button ID="btnschedule" runat="server" Text="Date schedule (Excel)" OnClick="btnschedule_Click" />
    </p>
    <p>
        College code:
        <asp:TextBox ID="TXTCOLLEGECODE" runat="server"></asp:TextBox>
        <asp:DropDownList ID="DDLREPORT" runat="server">
            <asp:ListItem Value="0">select</asp:ListItem>
            <asp:ListItem Value="1">Numerical returns</asp:ListItem>
            <asp:ListItem Value="2">Seating plan</asp:ListItem>
            <asp:ListItem Value="3">Attendance sheet</asp:ListItem>
            <asp:ListItem Value="4">Roll list</asp:ListItem>
        </asp:DropDownList>
        <asp:Button ID="BTNREPORT" runat="server" Text="Report" OnClick="BTNREPORT_Click" />
    </p>
    <asp:HyperLink ID="hlinkpath" runat="server" Text="Download the report"></asp:HyperLink>
</asp:Content>
