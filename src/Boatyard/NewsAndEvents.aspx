<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="NewsAndEvents.aspx.cs" Inherits="NewsAndEvents" %>
<html><head><title>News and Events</title></head><body><form runat="server">
<h1>News and Events</h1>
<asp:GridView ID="gvwNewsList" runat="server" DataSourceID="sdsNewsList" AutoGenerateColumns="false" ShowHeader="false"
    AllowPaging="true" PageSize="2" PagerSettings-Visible="false" OnRowCommand="gvwNewsList_ItemCommand">
    <Columns><asp:TemplateField><ItemTemplate>
        <asp:LinkButton ID="lbtnNews" runat="server" CommandName="BindNews" CommandArgument='<%# Eval("ID") %>' Text='<%# Eval("Title") %>' />
    </ItemTemplate></asp:TemplateField></Columns>
</asp:GridView>
<asp:Button ID="btnNewsListFirst" runat="server" Text="First" OnClick="btnNewsListFirst_Click" />
<asp:Button ID="btnNewsListPrevious" runat="server" Text="Previous" OnClick="btnNewsListPrevious_Click" />
<asp:Button ID="btnNewsListNext" runat="server" Text="Next" OnClick="btnNewsListNext_Click" />
<asp:Button ID="btnNewsListLast" runat="server" Text="Last" OnClick="btnNewsListLast_Click" />
<asp:LinkButton ID="lbtnClear" runat="server" Text="Clear" OnClick="lbtnClear_Click" />
<h2>News</h2>
<asp:GridView ID="gvwNews" runat="server" DataSourceID="sdsNews" AutoGenerateColumns="false" ShowHeader="false"
    AllowPaging="true" PageSize="3" PagerSettings-Visible="false" OnRowDataBound="gvwNews_RowDataBound">
    <Columns><asp:TemplateField><ItemTemplate>
        <asp:Panel ID="pnlNewsTitle" runat="server"><asp:Label ID="lblNewsTitle" runat="server" Text='<%# Eval("Title") %>' /></asp:Panel>
        <asp:Panel ID="pnlNewsDateTime" runat="server">
            <asp:Label ID="lblNewsDate" runat="server" Text='<%# Eval("NewsDate") %>' />
            <asp:Label ID="lblNewsTime" runat="server" Text='<%# Eval("NewsTime") %>' />
        </asp:Panel>
        <asp:Panel ID="pnlNewsContent" runat="server"><asp:Label ID="lblNewsContent" runat="server" Text='<%# Eval("Content") %>' /></asp:Panel>
    </ItemTemplate></asp:TemplateField></Columns>
</asp:GridView>
<asp:Button ID="btnNewsFirst" runat="server" Text="First" OnClick="btnNewsFirst_Click" />
<asp:Button ID="btnNewsPrevious" runat="server" Text="Previous" OnClick="btnNewsPrevious_Click" />
<asp:Button ID="btnNewsNext" runat="server" Text="Next" OnClick="btnNewsNext_Click" />
<asp:Button ID="btnNewsLast" runat="server" Text="Last" OnClick="btnNewsLast_Click" />
<h2>Events</h2>
<asp:GridView ID="gvwEvents" runat="server" DataSourceID="sdsEvents" AutoGenerateColumns="false" ShowHeader="false"
    AllowPaging="true" PageSize="2" PagerSettings-Visible="false" OnRowDataBound="gvwEvents_RowDataBound">
    <Columns><asp:TemplateField><ItemTemplate>
        <asp:Panel ID="pnlEventTitle" runat="server"><asp:Label ID="lblEventTitle" runat="server" Text='<%# Eval("Title") %>' /></asp:Panel>
        <asp:Panel ID="pnlEventDate" runat="server">
            <asp:Label ID="lblEventBeginDate" runat="server" Text='<%# Eval("BeginDate") %>' />
            <asp:Label ID="lblEventEndDate" runat="server" Text='<%# Eval("EndDate") %>' />
        </asp:Panel>
        <asp:Panel ID="pnlEventWebsite" runat="server"><asp:HyperLink ID="hlnkEventWebsite" runat="server" Text='<%# Eval("Website") %>' /></asp:Panel>
        <asp:Panel ID="pnlEventContent" runat="server"><asp:Label ID="lblEventContent" runat="server" Text='<%# Eval("Content") %>' /></asp:Panel>
    </ItemTemplate></asp:TemplateField></Columns>
</asp:GridView>
<asp:Button ID="btnEventsFirst" runat="server" Text="First" OnClick="btnEventsFirst_Click" />
<asp:Button ID="btnEventsPrevious" runat="server" Text="Previous" OnClick="btnEventsPrevious_Click" />
<asp:Button ID="btnEventsNext" runat="server" Text="Next" OnClick="btnEventsNext_Click" />
<asp:Button ID="btnEventsLast" runat="server" Text="Last" OnClick="btnEventsLast_Click" />
<asp:SqlDataSource ID="sdsNewsList" runat="server" ConnectionString="<%$ ConnectionStrings:connOne %>"
    SelectCommand="SELECT [ID], [Title] FROM [News] WHERE [Title] &lt;&gt; '' ORDER BY [ID]" />
<asp:SqlDataSource ID="sdsNews" runat="server" ConnectionString="<%$ ConnectionStrings:connOne %>"
    SelectCommand="SELECT * FROM [News] WHERE @News = 0 OR [ID] = @News ORDER BY [ID]">
    <SelectParameters><asp:SessionParameter Name="News" SessionField="News" Type="Int32" DefaultValue="0" /></SelectParameters>
</asp:SqlDataSource>
<asp:SqlDataSource ID="sdsEvents" runat="server" ConnectionString="<%$ ConnectionStrings:connOne %>"
    SelectCommand="SELECT * FROM [Events] ORDER BY [ID]" />
</form></body></html>
