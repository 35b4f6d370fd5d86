<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="attractions.aspx.cs" Inherits="attractions" %>
<html><head><title>Attractions</title></head><body><form runat="server">
<h1>Attractions</h1>
<asp:Image ID="imgFeature" runat="server" ImageUrl="~/images/attractions.jpg" AlternateText="Featured attraction" />
<asp:ImageButton ID="ibtnIcacos" runat="server" ImageUrl="~/images/Icacos.jpg" AlternateText="Icacos" Width="80" OnClick="ibtnIcacos_Click" />
<asp:ImageButton ID="ibtnPlaza" runat="server" ImageUrl="~/images/Plaza.jpg" AlternateText="Plaza" Width="80" OnClick="ibtnPlaza_Click" />
<asp:ImageButton ID="ibtnOSJ" runat="server" ImageUrl="~/images/OSJ.jpg" AlternateText="OSJ" Width="80" OnClick="ibtnOSJ_Click" />
<asp:ImageButton ID="ibtnLuquillo" runat="server" ImageUrl="~/images/Luquillo.jpg" AlternateText="Luquillo" Width="80" OnClick="ibtnLuquillo_Click" />
<asp:ImageButton ID="ibtnFood" runat="server" ImageUrl="~/images/Food.jpg" AlternateText="Food" Width="80" OnClick="ibtnFood_Click" />
<asp:ImageButton ID="ibtnSpa" runat="server" ImageUrl="~/images/Spa.jpg" AlternateText="Spa" Width="80" OnClick="ibtnSpa_Click" />
<asp:ImageButton ID="ibtnGolf" runat="server" ImageUrl="~/images/Golf.jpg" AlternateText="Golf" Width="80" OnClick="ibtnGolf_Click" />
<asp:ImageButton ID="ibtnAirport" runat="server" ImageUrl="~/images/Airport.jpg" AlternateText="Airport" Width="80" OnClick="ibtnAirport_Click" />
<asp:ImageButton ID="ibtnYunque" runat="server" ImageUrl="~/images/ElYunque.jpg" AlternateText="ElYunque" Width="80" OnClick="ibtnYunque_Click" />
<asp:ImageButton ID="ibtnWatersports" runat="server" ImageUrl="~/images/Watersports.jpg" AlternateText="Watersports" Width="80" OnClick="ibtnWatersports_Click" />
</form></body></html>
