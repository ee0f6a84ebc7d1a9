<%@ Page Title="Edit Panel Login" Language="C#" MasterPageFile="~/Edit_Panel/Edit_Master.Master" AutoEventWireup="true" CodeBehind="Edit_Login.aspx.cs" Inherits="RenroNo.Edit_Panel.Edit_Login" %>

<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <h3>Login</h3>
    User name:
    <asp:TextBox ID="txtusername" runat="server"></asp:TextBox>
    <br />
    Password:
    <asp:TextBox ID="txtpassword" runat="server" TextMode="Password"></asp:TextBox>
    <br />
    <asp:Button ID="btncanel" runat="server" Text="Login" OnClick="btncanel_Click" />
</asp:Content>
