/*
 * Tests the service directory page. Choosing a category through the dropdown's postback filters
 * the company grid and names the category, and Clear returns to all services. Each row shows only
 * the sections its data fills. It also checks that a banner address leads to the banner picture
 * and that the paging buttons move through the list.
 */
using System.Collections.Generic;
using System.Linq;
using Xunit;

public class ServiceDirectoryTests
{
    const string Page = "service_directory.aspx";
    const string Grid = "gvwServiceListByCategory";

    static void Choose(Site site, string category)
    {
        // The dropdown is not a button, so PostBack raises it as __EVENTTARGET with the chosen
        // value, as its automatic postback would.
        site.PostBack("ddlServiceCategories", "", new Dictionary<string, string> { ["ddlServiceCategories"] = category });
    }

    [Fact]
    public void ChoosingACategoryListsItsServicesAndClearShowsAll()
    {
        Site site = new Site(Page);
        Assert.Equal("All Services", site.Text("lblSelectedCategory"));
        // Category value 2 is Boat Repair, which lists two companies.
        Choose(site, "2");
        Assert.Equal("Boat Repair", site.Text("lblSelectedCategory"));
        Assert.Equal(new[] { "Keel and Hull Works", "Prop Doctor" }, site.Column(Grid, "lblCompanyName"));
        site.PostBack("lbtnClear");
        Assert.Equal("All Services", site.Text("lblSelectedCategory"));
        // After Clear the grid is back on the first page of all services, which holds three
        // companies.
        Assert.Equal(new[] { "NavTech Electronics", "Bright Signal Radio", "Deep Sonar Supply" }, site.Column(Grid, "lblCompanyName"));
    }

    [Fact]
    public void RowsShowOnlyTheirFilledSections()
    {
        Site site = new Site(Page);
        List<string> rows = site.Rows(Grid);
        // A full row: formatted phones, an http link kept as it is, a mailto link, its banner.
        Assert.Equal("787-555-1234", Site.Text(rows[0], "lblTelephone1"));
        Assert.Equal("787-555-9876", Site.Text(rows[0], "lblTelephone2"));
        Assert.Equal("http://navtech.example", Site.Attribute(Site.Tag(rows[0], "lblUrl"), "href"));
        Assert.Equal("mailto:sales@navtech.example", Site.Attribute(Site.Tag(rows[0], "lblEmail"), "href"));
        Assert.Equal("BannerImage.aspx?PhotoID=1", Site.Attribute(Site.Tag(rows[0], "imgBannerList"), "src"));
        Assert.NotNull(Site.Tag(rows[0], "pnlAddress"));
        // A short phone, no email, no address, a web address without http://, no banner.
        Assert.Null(Site.Tag(rows[1], "pnlTels"));
        Assert.Null(Site.Tag(rows[1], "pnlEmail"));
        Assert.Null(Site.Tag(rows[1], "pnlAddress"));
        Assert.Null(Site.Tag(rows[1], "pnlBanner"));
        Assert.Equal("http://www.brightsignal.example", Site.Attribute(Site.Tag(rows[1], "lblUrl"), "href"));
        // No web address, no phones, no description.
        Assert.Null(Site.Tag(rows[2], "pnlUrl"));
        Assert.Null(Site.Tag(rows[2], "pnlTels"));
        Assert.Null(Site.Tag(rows[2], "pnlDescription"));
        Assert.Equal("Ceiba", Site.Text(rows[2], "lblCity"));
    }

    [Fact]
    public void BannerImageLeadsToTheBannersPicture()
    {
        Site site = new Site("BannerImage.aspx?PhotoID=1");
        // Url is the address after HttpClient followed the redirect, so it names the picture
        // itself.
        Assert.EndsWith("/images/banner_navtech.gif", site.Url.AbsolutePath);
    }

    [Fact]
    public void PagingButtonsMoveThroughThePages()
    {
        Site site = new Site(Page);
        site.PostBack("btnServiceListNext");
        Assert.Equal("Keel and Hull Works", site.Column(Grid, "lblCompanyName")[0]);
        site.PostBack("btnServiceListLast");
        // The last page shows one row with no company name. Mapping null to empty lets both a
        // missing label and an empty one pass.
        Assert.Equal(new[] { "" }, site.Column(Grid, "lblCompanyName").Select(c => c ?? "").ToArray());
        site.PostBack("btnServiceListPrevious");
        Assert.Equal("Keel and Hull Works", site.Column(Grid, "lblCompanyName")[0]);
        site.PostBack("btnServiceListFirst");
        Assert.Equal("NavTech Electronics", site.Column(Grid, "lblCompanyName")[0]);
    }
}
