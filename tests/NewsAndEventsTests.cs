/*
 * Exercises the three grids of the news and events page. Picking a news title narrows the news
 * grid, and Clear restores it. Rows leave out the panels whose data is empty. Each grid's Next,
 * Last, Previous and First buttons move between its pages. Rows and Column read each grid row by
 * row, and a null entry marks an element the row does not render.
 */
using System.Collections.Generic;
using Xunit;

public class NewsAndEventsTests
{
    const string Page = "Boatyard/NewsAndEvents.aspx";

    [Fact]
    public void ChoosingANewsItemShowsItAndClearShowsAll()
    {
        Site site = new Site(Page);
        site.PostBack(site.LinkTarget("Hurricane season ends"));
        Assert.Equal(new[] { "Hurricane season ends" }, site.Column("gvwNews", "lblNewsTitle"));
        site.PostBack("lbtnClear");
        // The third news item has no title, so its title label is not rendered and Column gives
        // null for it.
        Assert.Equal(new[] { "New fuel dock opens", "Hurricane season ends", null }, site.Column("gvwNews", "lblNewsTitle"));
    }

    [Fact]
    public void EventsShowTheirWebAddressAsALinkAndHideEmptySections()
    {
        Site site = new Site(Page);
        List<string> rows = site.Rows("gvwEvents");
        Assert.Equal("http://billfish.example", Site.Attribute(Site.Tag(rows[0], "hlnkEventWebsite"), "href"));
        Assert.Equal("http://boatshow.example", Site.Attribute(Site.Tag(rows[1], "hlnkEventWebsite"), "href"));
        Assert.Null(Site.Tag(rows[1], "pnlEventContent"));
        site.PostBack("btnEventsNext");
        rows = site.Rows("gvwEvents");
        Assert.Null(Site.Tag(rows[0], "pnlEventWebsite"));
        // Text returns everything inside the panel with tags removed, here just the date.
        Assert.Equal("2027-03-01", Site.Text(rows[0], "pnlEventDate"));
        Assert.Null(Site.Tag(rows[1], "pnlEventTitle"));
        Assert.Equal("2027-04-01", Site.Text(rows[1], "lblEventBeginDate"));
    }

    [Fact]
    public void NewsHideEmptySectionsAndTheDateWhenBothAreEmpty()
    {
        Site site = new Site(Page);
        List<string> rows = site.Rows("gvwNews");
        Assert.Null(Site.Tag(rows[1], "pnlNewsContent"));
        Assert.Equal("17:00", Site.Text(rows[1], "lblNewsTime"));
        Assert.Null(Site.Tag(rows[2], "pnlNewsTitle"));
        // The untitled item still shows its date and time panel. The first item on the next page
        // shows none, since its date and time are both empty.
        Assert.NotNull(Site.Tag(rows[2], "pnlNewsDateTime"));
        site.PostBack("btnNewsNext");
        Assert.Null(Site.Tag(site.Rows("gvwNews")[0], "pnlNewsDateTime"));
    }

    [Theory]
    [InlineData("gvwNewsList", "btnNewsList", "lbtnNews")]
    [InlineData("gvwNews", "btnNews", "lblNewsDate")]
    [InlineData("gvwEvents", "btnEvents", "lblEventBeginDate")]
    public void PagingButtonsMoveThroughThePages(string grid, string buttons, string column)
    {
        Site site = new Site(Page);
        string first = site.Column(grid, column)[0];
        site.PostBack(buttons + "Next");
        string second = site.Column(grid, column)[0];
        site.PostBack(buttons + "Last");
        string last = site.Column(grid, column)[0];
        site.PostBack(buttons + "Previous");
        Assert.Equal(second, site.Column(grid, column)[0]);
        site.PostBack(buttons + "First");
        Assert.Equal(first, site.Column(grid, column)[0]);
        // The first, second and last values must differ, and Previous from the last page must give
        // the second page's value, so each grid is expected to have three pages.
        Assert.Equal(3, new HashSet<string> { first, second, last }.Count);
    }
}
