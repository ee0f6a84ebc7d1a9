<%@ Page Title="Q.P. Statement" Language="C#" MasterPageFile="~/Admin/Admin.Master" AutoEventWireup="true" CodeBehind="QP_UG.aspx.cs" Inherits="RenroNo.Admin.QP_UG" %>

<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:Label ID="Label1" runat="server" Text="Q.P. Statement (UG)"></asp:Label>
    <br />
    <asp:HyperLink ID="hlinkpath" runat="server" Text="Download the Q.P. statement"></asp:HyperLink>
</asp:Content>
