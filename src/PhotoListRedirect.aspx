<%@ Page Language="C#" Inherits="ImageRedirect" %>
