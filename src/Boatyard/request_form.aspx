<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="request_form.aspx.cs" Inherits="request_form" %>
<html><head><title>Request Form</title></head><body><form runat="server">
<h1>Request Form</h1>
<p>Boat name <asp:TextBox ID="txtBoatName" runat="server" /></p>
Type of boat <asp:RadioButtonList ID="rblTypeBoat" runat="server" RepeatDirection="Horizontal">
    <asp:ListItem Value="Power" /><asp:ListItem Value="Sail" /><asp:ListItem Value="Catamaran" /><asp:ListItem Value="" Text="Other" Selected="True" />
</asp:RadioButtonList>
<p>Other type <asp:TextBox ID="txtOtherType" runat="server" /></p>
<p>Make <asp:TextBox ID="txtMake" runat="server" /></p>
<p>Model <asp:TextBox ID="txtBoatModel" runat="server" /></p>
<p>Year <asp:TextBox ID="txtBoatYear" runat="server" /></p>
<p>Length <asp:TextBox ID="TxtBoatLength" runat="server" /></p>
<p>Beam <asp:TextBox ID="TxtBoatBeam" runat="server" /></p>
<p>Draft <asp:TextBox ID="txtBoatDraft" runat="server" /></p>
<p>Registration number <asp:TextBox ID="txtRegistrationNumber" runat="server" /></p>
<p>Flag <asp:TextBox ID="txtFlag" runat="server" /></p>
<p>Hull number <asp:TextBox ID="txtHullNumber" runat="server" /></p>
<p>Hull color <asp:TextBox ID="txtHullColor" runat="server" /></p>
Hull type <asp:RadioButtonList ID="rblHullType" runat="server" RepeatDirection="Horizontal">
    <asp:ListItem Value="Fiberglass" /><asp:ListItem Value="Wood" /><asp:ListItem Value="Steel" /><asp:ListItem Value="" Text="Other" Selected="True" />
</asp:RadioButtonList>
<p>Other hull type <asp:TextBox ID="txtHullTypeOthers" runat="server" /></p>
<p>Engine make <asp:TextBox ID="txtEngineMake" runat="server" /></p>
<p>Arrival date <asp:TextBox ID="txtArrivalDate" runat="server" /></p>
<p>Length of stay (days) <asp:TextBox ID="txtLengthOfStay" runat="server" /></p>
<p>Last port of call <asp:TextBox ID="txtLastPortOfCall" runat="server" /></p>
<p>Owner's name <asp:TextBox ID="txtOwnersName" runat="server" /></p>
<p>Home phone (<asp:TextBox ID="txtHomePhone" runat="server" MaxLength="3" />) <asp:TextBox ID="txtHomePhone2" runat="server" MaxLength="3" />-<asp:TextBox ID="txtHomePhone3" runat="server" MaxLength="4" /></p>
<p>Work phone (<asp:TextBox ID="txtWorkPhone" runat="server" MaxLength="3" />) <asp:TextBox ID="txtWorkPhone2" runat="server" MaxLength="3" />-<asp:TextBox ID="txtWorkPhone3" runat="server" MaxLength="4" /></p>
<p>Fax (<asp:TextBox ID="txtFaxPhone" runat="server" MaxLength="3" />) <asp:TextBox ID="txtFaxPhone2" runat="server" MaxLength="3" />-<asp:TextBox ID="txtFaxPhone3" runat="server" MaxLength="4" /></p>
<p>Mobile (<asp:TextBox ID="txtMobilePhone" runat="server" MaxLength="3" />) <asp:TextBox ID="txtMobilePhone2" runat="server" MaxLength="3" />-<asp:TextBox ID="txtMobilePhone3" runat="server" MaxLength="4" /></p>
<p>Mailing address <asp:TextBox ID="txtMailingAddress" runat="server" TextMode="MultiLine" /></p>
<p>Email <asp:TextBox ID="txtemail" runat="server" /></p>
<asp:Button ID="btnSubmit" runat="server" Text="Submit" OnClick="Click_btnSubmit" />
<asp:Button ID="btnClear" runat="server" Text="Clear" OnClick="Click_btnClear" CausesValidation="false" />
</form></body></html>
