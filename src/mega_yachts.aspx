<%@ Page Language="C#" AutoEventWireup="true" Inherits="mega_yatchs" %>
<html><head><title>Mega Yachts</title></head><body><form runat="server">
<h1>Mega Yachts</h1>
<asp:Image ID="imgAboutUs" runat="server" ImageUrl="~/images/mega_yachts.jpg" AlternateText="Mega Yachts" />
<p>Slips and services for yachts up to 150 feet.</p>
<asp:LinkButton ID="lnkRequestForm" runat="server" PostBackUrl="~/Boatyard/request_form.aspx">Request information</asp:LinkButton>
<asp:LinkButton ID="lnkHurricaneProgram" runat="server" PostBackUrl="~/hurricane_season.aspx">Hurricane season program</asp:LinkButton>
<asp:ImageButton ID="imgLogoGardeTro" runat="server" ImageUrl="~/images/GardeTro.gif" AlternateText="GardeTro" />
</form></body></html>
