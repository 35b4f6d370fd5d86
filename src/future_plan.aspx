<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="future_plan.aspx.cs" Inherits="future_plan" %>
<html><head><title>Future Plans</title></head><body>
<h1>Future Plans</h1>
<p>New floating docks and a mega yacht basin are on the way.</p>
</body></html>
