<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="classified_listings_TEST.aspx.cs" Inherits="classified_listings_TEST" %>
<html><head><title>Classifieds</title></head><body><form runat="server">
<h1>Classifieds</h1>
<asp:Panel ID="pnlBannerDisplay" runat="server"><asp:ImageButton ID="ibtnServiceBanner" runat="server" /></asp:Panel>
<asp:GridView ID="gvwMakeList" runat="server" DataSourceID="sdsMakes" AutoGenerateColumns="false" ShowHeader="false" OnRowCommand="gvwMakeList_ItemCommand">
    <Columns><asp:TemplateField><ItemTemplate>
        <asp:LinkButton ID="lbtnMake" runat="server" CommandName="BindMake" CommandArgument='<%# Eval("ID") %>' Text='<%# Eval("Description") %>' />
    </ItemTemplate></asp:TemplateField></Columns>
</asp:GridView>
<asp:DropDownList ID="ddlMake" runat="server" AppendDataBoundItems="true" DataSourceID="sdsMakes" DataTextField="Description" DataValueField="ID">
    <asp:ListItem Value="0" Text="Any make" />
</asp:DropDownList>
<asp:DropDownList ID="ddlLength" runat="server">
    <asp:ListItem Value="" Text="Any length" />
    <asp:ListItem Value="20" Text="Up to 20 ft" />
    <asp:ListItem Value="35" Text="Up to 35 ft" />
    <asp:ListItem Value="60" Text="Up to 60 ft" />
</asp:DropDownList>
Price from <asp:TextBox ID="txtPriceFrom" runat="server" /> to <asp:TextBox ID="txtPriceTo" runat="server" />
<asp:LinkButton ID="lbtnSearch" runat="server" Text="Search" OnClick="lbtnSearch_Click" />
<asp:LinkButton ID="lbtnClear" runat="server" Text="Clear" OnClick="lbtnClear_Click" />
<asp:LinkButton ID="lbtnShowAll" runat="server" Text="Show all" OnClick="lbtnShowAll_Click" />
<asp:GridView ID="gvwClassifiedList" runat="server" DataSourceID="sdsClassifieds" AutoGenerateColumns="false" ShowHeader="false"
    AllowPaging="true" PageSize="3" PagerSettings-Visible="false" OnRowCommand="gvwClassifiedList_ItemCommand" OnRowDataBound="gvwClassifiedListByCategory_RowDataBound">
    <Columns><asp:TemplateField><ItemTemplate>
        <asp:Label ID="lblClassifiedID" runat="server" Text='<%# Eval("ID") %>' />
        <asp:Label ID="lblTitle" runat="server" Text='<%# Eval("Title") %>' />
        <asp:Label ID="lblPrice" runat="server" Text='<%# Eval("Price", "${0}") %>' />
        <asp:Label ID="lblLength" runat="server" Text='<%# Eval("Length", "{0} ft") %>' />
        <asp:Image ID="imgMainPhoto" runat="server" Visible="false" />
        <asp:Image ID="imgPhoto1" runat="server" Visible="false" />
        <asp:Image ID="imgPhoto2" runat="server" Visible="false" />
        <asp:Image ID="imgPhoto3" runat="server" Visible="false" />
        <asp:Label ID="lblTelephonePhone" runat="server" Text='<%# Eval("Telephone") %>' />
        <asp:HyperLink ID="lblEmail" runat="server" Text='<%# Eval("Email") %>' />
        <asp:LinkButton ID="lbtnView" runat="server" Text="View" CommandName="ViewClassifiedDetail" CommandArgument='<%# Eval("ID") %>' />
    </ItemTemplate></asp:TemplateField></Columns>
</asp:GridView>
<asp:Button ID="btnClassifiedFirst" runat="server" Text="First" OnClick="btnClassifiedFirst_Click" />
<asp:Button ID="btnClassifiedPrevious" runat="server" Text="Previous" OnClick="btnClassifiedPrevious_Click" />
<asp:Button ID="btnClassifiedNext" runat="server" Text="Next" OnClick="btnClassifiedNext_Click" />
<asp:Button ID="btnClassifiedLast" runat="server" Text="Last" OnClick="btnClassifiedLast_Click" />
<asp:SqlDataSource ID="sdsMakes" runat="server" ConnectionString="<%$ ConnectionStrings:connOne %>"
    SelectCommand="SELECT [ID], [Description] FROM [Makes] ORDER BY [Description]" />
<asp:SqlDataSource ID="sdsClassifieds" runat="server" ConnectionString="<%$ ConnectionStrings:connOne %>" CancelSelectOnNullParameter="false"
    SelectCommand="SELECT * FROM [Classifieds] WHERE (@Make = 0 OR [IDMake] = @Make) AND (@PriceFrom IS NULL OR [Price] &gt;= @PriceFrom)
        AND (@PriceTo IS NULL OR [Price] &lt;= @PriceTo) AND (@Length IS NULL OR [Length] &lt;= @Length) ORDER BY [ID]">
    <SelectParameters>
        <asp:SessionParameter Name="Make" SessionField="Make" Type="Int32" DefaultValue="0" />
        <asp:SessionParameter Name="PriceFrom" SessionField="PriceFrom" Type="Int32" />
        <asp:SessionParameter Name="PriceTo" SessionField="PriceTo" Type="Int32" />
        <asp:SessionParameter Name="Length" SessionField="Length" Type="Int32" />
    </SelectParameters>
</asp:SqlDataSource>
</form></body></html>
