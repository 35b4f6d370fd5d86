<%@ Page Language="C#" %>
<html><head><title>Classified</title></head><body><form runat="server">
<h1>Classified</h1>
<asp:DetailsView ID="dvClassified" runat="server" DataSourceID="sdsClassified" />
<asp:SqlDataSource ID="sdsClassified" runat="server" ConnectionString="<%$ ConnectionStrings:connOne %>"
    SelectCommand="SELECT * FROM [Classifieds] WHERE [ID] = @Classified">
    <SelectParameters><asp:SessionParameter Name="Classified" SessionField="Classified" Type="Int32" /></SelectParameters>
</asp:SqlDataSource>
</form></body></html>
