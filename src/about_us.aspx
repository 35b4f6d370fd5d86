<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="about_us.aspx.cs" Inherits="about_us" %>
<html><head><title>About Us</title></head><body>
<h1>About Us</h1>
<p>Harbor Point Marina is a full-service marina on the east coast of Puerto Rico.</p>
</body></html>
