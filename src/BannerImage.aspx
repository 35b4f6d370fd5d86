<%@ Page Language="C#" Inherits="ImageRedirect" %>
<script runat="server">protected override string Table { get { return "Banners"; } }</script>
