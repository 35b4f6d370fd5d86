<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="slips.aspx.cs" Inherits="wet_slips" %>
<html><head><title>Slips</title></head><body>
<h1>Slips</h1>
<p>Wet slips for boats from 20 to 150 feet, by the day, month or year.</p>
</body></html>
