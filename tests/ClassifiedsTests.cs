/*
 * Drives the classified listings test page through postbacks and checks what its grid shows.
 * Search posts the make, price range and length with the search link, and each check reads the
 * grid's title labels row by row. The tests cover filtering, clearing, showing all, the photo,
 * phone and email cells of each row, opening a listing's detail, and the paging buttons. A last
 * test counts the rows of the full listing page.
 */
using System.Collections.Generic;
using System.Linq;
using Xunit;

public class ClassifiedsTests
{
    const string Page = "classified_listings_TEST.aspx";
    const string Grid = "gvwClassifiedList";

    static string[] Titles(Site site) { return site.Column(Grid, "lblTitle").ToArray(); }

    static void Search(Site site, string make, string from, string to, string length)
    {
        // lbtnSearch is not a submit input, so PostBack raises it as __EVENTTARGET, and the posted
        // values replace those read from the page.
        site.PostBack("lbtnSearch", "", new Dictionary<string, string> { ["ddlMake"] = make, ["txtPriceFrom"] = from, ["txtPriceTo"] = to, ["ddlLength"] = length });
    }

    [Fact]
    public void ShowsTheAreaBanner()
    {
        Assert.Equal("BannerImage.aspx?PhotoID=3", Site.Attribute(new Site(Page).Tag("ibtnServiceBanner"), "src"));
    }

    [Fact]
    public void MakeAndSearchNarrowTheListAndShowAllWidensIt()
    {
        Site site = new Site(Page);
        // Raises the postback of the link whose text is Bertram, which narrows the list to that
        // make's two listings.
        site.PostBack(site.LinkTarget("Bertram"));
        Assert.Equal(new[] { "Bertram 35 Convertible", "Bertram 54" }, Titles(site));
        Search(site, "1", "", "", "");
        Assert.Equal(new[] { "Sea Ray Sundancer 320", "Sea Ray SPX 190", "Sea Ray Sundancer 400" }, Titles(site));
        // Make 0 is the Any make option, as the last check of this test shows, so the price range
        // alone keeps these three listings.
        Search(site, "0", "50000", "130000", "");
        Assert.Equal(new[] { "Sea Ray Sundancer 320", "Bertram 35 Convertible", "Boston Whaler Outrage 280" }, Titles(site));
        Search(site, "0", "", "", "20");
        Assert.Equal(new[] { "Boston Whaler Montauk 170", "Sea Ray SPX 190" }, Titles(site));
        // Clear ignores the make and length it is posted with and returns the first page of the
        // whole list, the same three titles the paging test starts from.
        site.PostBack("lbtnClear", "", new Dictionary<string, string> { ["ddlMake"] = "2", ["ddlLength"] = "" });
        Assert.Equal(new[] { "Sea Ray Sundancer 320", "Boston Whaler Montauk 170", "Bertram 35 Convertible" }, Titles(site));
        Search(site, "3", "", "", "35");
        // Show All after a narrowing search gives back a full page of three and resets the make
        // list to its Any make option.
        site.PostBack("lbtnShowAll");
        Assert.Equal(3, Titles(site).Length);
        Assert.Contains("<option selected=\"selected\" value=\"0\">Any make</option>", site.Html);
    }

    [Fact]
    public void RowsShowTheirPhotosPhoneAndEmail()
    {
        Site site = new Site(Page);
        List<string> rows = site.Rows(Grid);
        string[] photos = { "imgMainPhoto", "imgPhoto1", "imgPhoto2", "imgPhoto3" };
        // Each photo's src ends in a query string whose value follows the equals sign, so row 0's
        // four photos carry the ids 1 to 4.
        Assert.Equal(new[] { "1", "2", "3", "4" }, photos.Select(p => Site.Attribute(Site.Tag(rows[0], p), "src").Split('=')[1]));
        Assert.Equal("Montauk 170", Site.Attribute(Site.Tag(rows[1], "imgMainPhoto"), "alt"));
        // A photo or contact field that a listing lacks is not rendered at all, so Tag finds
        // nothing and gives null.
        Assert.Null(Site.Tag(rows[1], "imgPhoto1"));
        Assert.Equal(3, photos.Count(p => Site.Tag(rows[2], p) != null));
        Assert.Equal("(787)555-2001", Site.Text(rows[0], "lblTelephonePhone"));
        Assert.Null(Site.Tag(rows[1], "lblTelephonePhone"));
        Assert.Equal("mailto:owner1@mail.example", Site.Attribute(Site.Tag(rows[0], "lblEmail"), "href"));
        Assert.Null(Site.Tag(rows[1], "lblEmail"));
        // HttpClient follows the redirect, and Load records the final address, so Url is the
        // picture's own path.
        site.Open(Site.Attribute(Site.Tag(rows[1], "imgMainPhoto"), "src"));
        Assert.EndsWith("/images/photo5.jpg", site.Url.AbsolutePath);
    }

    [Fact]
    public void ViewingAClassifiedOpensItsDetail()
    {
        Site site = new Site(Page);
        // Points the first View link's target at the ctl03 row, which is expected to be Bertram 35
        // Convertible, the third title on the first page.
        site.PostBack(site.LinkTarget("View").Replace("ctl01", "ctl03"));
        Assert.EndsWith("/classified_detail.aspx", site.Url.AbsolutePath);
        Assert.Contains("Bertram 35 Convertible", site.Html);
        Assert.DoesNotContain("Bertram 54", site.Html);
    }

    [Fact]
    public void PagingButtonsMoveThroughThePages()
    {
        Site site = new Site(Page);
        site.PostBack("btnClassifiedNext");
        // Pages hold three listings: the second page starts with Sea Ray SPX 190, and the last
        // holds only Sea Ray Sundancer 400.
        Assert.Equal("Sea Ray SPX 190", Titles(site)[0]);
        site.PostBack("btnClassifiedLast");
        Assert.Equal(new[] { "Sea Ray Sundancer 400" }, Titles(site));
        site.PostBack("btnClassifiedPrevious");
        Assert.Equal("Sea Ray SPX 190", Titles(site)[0]);
        site.PostBack("btnClassifiedFirst");
        Assert.Equal("Sea Ray Sundancer 320", Titles(site)[0]);
    }

    [Fact]
    public void AllClassifiedsPageListsThem()
    {
        Site site = new Site("classified_listings.aspx");
        Assert.Equal(8, site.Rows("gvwClassifieds").Count);
    }
}
