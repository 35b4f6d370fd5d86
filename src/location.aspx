<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="location.aspx.cs" Inherits="location" %>
<%@ Register Assembly="GMaps" Namespace="Subgurim.Controles" TagPrefix="cc1" %>
<html><head><title>Location</title></head><body><form runat="server">
<h1>Location</h1>
<cc1:GMap ID="GMap1" runat="server" />
</form></body></html>
