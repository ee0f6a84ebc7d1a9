<%@ Page Title="UG Admit Card" Language="C#" MasterPageFile="~/Edit_Panel/Edit_Master.Master" AutoEventWireup="true" CodeBehind="ug_admit.aspx.cs" Inherits="RenroNo.Edit_Panel.ug_admit" %>

<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <h3>UG Admit Card</h3>
    Form No.:
    <asp:TextBox ID="txtfrmno" runat="server"></asp:TextBox>
    <asp:Button ID="btnsubmit" runat="server" Text="Search" OnClick="btnsubmit_Click" />
    <asp:GridView ID="grddata" runat="server"></asp:GridView>
</asp:Content>
