<%@ Page Language="C#" AutoEventWireup="true" Inherits="Hurrican_Season" %>
<html><head><title>Hurricane Season</title></head><body><form runat="server">
<h1>Hurricane Season</h1>
<asp:Image ID="imgAboutUs" runat="server" ImageUrl="~/images/hurricane_season.jpg" AlternateText="Hurricane Season" />
<p>Our hurricane season haul-out and tie-down program.</p>
<asp:LinkButton ID="lnkRequestForm" runat="server" PostBackUrl="~/Boatyard/request_form.aspx">Request information</asp:LinkButton>
<asp:LinkButton ID="lnkHurricaneProgram" runat="server" PostBackUrl="~/hurricane_season.aspx">Hurricane season program</asp:LinkButton>
<asp:ImageButton ID="imgLogoGardeTro" runat="server" ImageUrl="~/images/GardeTro.gif" AlternateText="GardeTro" />
</form></body></html>
