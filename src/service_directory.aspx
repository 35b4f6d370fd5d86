<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="service_directory.aspx.cs" Inherits="service_directory" %>
<html><head><title>Service Directory</title></head><body><form runat="server">
<h1>Service Directory</h1>
<asp:DropDownList ID="ddlServiceCategories" runat="server" AutoPostBack="true" AppendDataBoundItems="true"
    DataSourceID="sdsCategories" DataTextField="Description" DataValueField="ID" OnSelectedIndexChanged="ddlCategories_SelectedIndexChanged">
    <asp:ListItem Value="0" Text="Choose a category" />
</asp:DropDownList>
<asp:LinkButton ID="lbtnClear" runat="server" Text="Clear" OnClick="lbtnClear_Click" />
<h2><asp:Label ID="lblSelectedCategory" runat="server" Text="All Services" /></h2>
<asp:GridView ID="gvwServiceListByCategory" runat="server" DataSourceID="sdsServices" AutoGenerateColumns="false"
    AllowPaging="true" PageSize="3" PagerSettings-Visible="false" ShowHeader="false" OnRowDataBound="gvwServiceListByCategory_RowDataBound">
    <Columns><asp:TemplateField><ItemTemplate>
        <asp:HiddenField ID="hidBannerID" runat="server" Value='<%# Eval("IDBanner") %>' />
        <asp:Panel ID="pnlBanner" runat="server"><asp:Image ID="imgBannerList" runat="server" ImageUrl='<%# "~/BannerImage.aspx?PhotoID=" + Eval("IDBanner") %>' /></asp:Panel>
        <asp:Panel ID="pnlCompanyName" runat="server"><asp:Label ID="lblCompanyName" runat="server" Text='<%# Eval("CompanyName") %>' /></asp:Panel>
        <asp:Panel ID="pnlAddress" runat="server" Visible="false">
            <asp:Label ID="lblAddress" runat="server" Text='<%# Eval("Address") %>' />
            <asp:Label ID="lblCity" runat="server" Text='<%# Eval("City") %>' />
            <asp:Label ID="lblState" runat="server" Text='<%# Eval("State") %>' />
            <asp:Label ID="lblZIPCode" runat="server" Text='<%# Eval("ZIPCode") %>' />
        </asp:Panel>
        <asp:Panel ID="pnlTels" runat="server" Visible="false">
            <asp:Label ID="lblTelephone1" runat="server" Text='<%# Eval("Telephone1") %>' />
            <asp:Label ID="lblTelephone2" runat="server" Text='<%# Eval("Telephone2") %>' />
        </asp:Panel>
        <asp:Panel ID="pnlEmail" runat="server"><asp:HyperLink ID="lblEmail" runat="server" Text='<%# Eval("Email") %>' /></asp:Panel>
        <asp:Panel ID="pnlUrl" runat="server"><asp:HyperLink ID="lblUrl" runat="server" Text='<%# Eval("Url") %>' /></asp:Panel>
        <asp:Panel ID="pnlDescription" runat="server" Visible="false"><asp:Label ID="lblDescrip" runat="server" Text='<%# Eval("Description") %>' /></asp:Panel>
    </ItemTemplate></asp:TemplateField></Columns>
</asp:GridView>
<asp:Button ID="btnServiceListFirst" runat="server" Text="First" OnClick="btnServiceListFirst_Click" />
<asp:Button ID="btnServiceListPrevious" runat="server" Text="Previous" OnClick="btnServiceListPrevious_Click" />
<asp:Button ID="btnServiceListNext" runat="server" Text="Next" OnClick="btnServiceListNext_Click" />
<asp:Button ID="btnServiceListLast" runat="server" Text="Last" OnClick="btnServiceListLast_Click" />
<asp:SqlDataSource ID="sdsCategories" runat="server" ConnectionString="<%$ ConnectionStrings:connOne %>"
    SelectCommand="SELECT [ID], [Description] FROM [Categories] WHERE [IDLanguage] = 1 ORDER BY [Description]" />
<asp:SqlDataSource ID="sdsServices" runat="server" ConnectionString="<%$ ConnectionStrings:connOne %>"
    SelectCommand="SELECT * FROM [Services] WHERE @Category = 0 OR [IDCategory] = @Category ORDER BY [ID]">
    <SelectParameters><asp:SessionParameter Name="Category" SessionField="Category" Type="Int32" DefaultValue="0" /></SelectParameters>
</asp:SqlDataSource>
</form></body></html>
