<%@ Page Title="Search Form No." Language="C#" MasterPageFile="~/Edit_Panel/Edit_Master.Master" AutoEventWireup="true" CodeBehind="Search_Ref_No.aspx.cs" Inherits="RenroNo.Edit_Panel.Search_Ref_No" %>

<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <h3>Search Form No.</h3>
    Form No.:
    <asp:TextBox ID="txtfrmno" runat="server"></asp:TextBox>
    <asp:Button ID="btnsubmit" runat="server" Text="Search" OnClick="btnsubmit_Click" />
    <asp:GridView ID="grddata" runat="server"></asp:GridView>
    <asp:Button ID="btnedit" runat="server" Text="Edit" OnClick="btnedit_Click" />
    <asp:Button ID="btncanel" runat="server" Text="Cancel" OnClick="btncanel_Click" />
</asp:Content>
