<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="index.aspx.cs" Inherits="boatyard" %>
<html><head><title>Boatyard</title></head><body>
<h1>Boatyard</h1>
<p>Haul-out, bottom painting and repairs by our certified crew.</p>
</body></html>
