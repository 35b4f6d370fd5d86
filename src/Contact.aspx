<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="Contact.aspx.cs" Inherits="ContactUs" %>
<html><head><title>Contact Us</title></head><body>
<h1>Contact Us</h1>
<p>Call 787-555-0100 or write to info@harborpointmarina.example.</p>
</body></html>
