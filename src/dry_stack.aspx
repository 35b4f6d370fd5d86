<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="dry_stack.aspx.cs" Inherits="dry_stack" %>
<html><head><title>Dry Stack</title></head><body>
<h1>Dry Stack</h1>
<p>Covered dry stack storage for boats up to 35 feet, launched on call.</p>
</body></html>
