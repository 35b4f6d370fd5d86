<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="events.aspx.cs" Inherits="events" %>
<html><head><title>Boatyard Events</title></head><body>
<h1>Boatyard Events</h1>
<p>Regattas, fishing tournaments and open days at the boatyard.</p>
</body></html>
