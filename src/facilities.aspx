<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="facilities.aspx.cs" Inherits="facilities" %>
<html><head><title>Facilities</title></head><body>
<h1>Facilities</h1>
<p>Fuel dock, ship store, showers, laundry and 24-hour security.</p>
</body></html>
