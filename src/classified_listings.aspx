<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="classified_listings.aspx.cs" Inherits="classified_listings" %>
<html><head><title>All Classifieds</title></head><body><form runat="server">
<h1>All Classifieds</h1>
<asp:GridView ID="gvwClassifieds" runat="server" DataSourceID="sdsClassifieds" />
<asp:SqlDataSource ID="sdsClassifieds" runat="server" ConnectionString="<%$ ConnectionStrings:connOne %>"
    SelectCommand="SELECT [Title], [Year], [Price], [Length], [Telephone], [Email] FROM [Classifieds] ORDER BY [ID]" />
</form></body></html>
