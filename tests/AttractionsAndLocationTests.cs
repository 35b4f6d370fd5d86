/*
 * Checks two pages through a Site session. On attractions.aspx, posting back a thumbnail's image
 * button swaps the feature image's src, and that picture then loads. On location.aspx, the map
 * control renders the center, zoom, controls and marker that Page_Load gave it.
 */
using Xunit;

public class AttractionsAndLocationTests
{
    [Fact]
    public void ClickingAThumbnailFeaturesItsPicture()
    {
        Site site = new Site("attractions.aspx");
        site.PostBack("ibtnYunque");
        Assert.Equal("images/ElYunque.jpg", Site.Attribute(site.Tag("imgFeature"), "src"));
        site.PostBack("ibtnSpa");
        Assert.Equal("images/Spa.jpg", Site.Attribute(site.Tag("imgFeature"), "src"));
        site.Open("images/Spa.jpg");
    }

    [Fact]
    public void LocationShowsTheMapThatPageLoadSetsUp()
    {
        Site site = new Site("location.aspx");
        string map = site.Text("GMap1");
        Assert.Contains("Center: 18.3102033447242, -65.1763916015625", map);
        Assert.Contains("Zoom: 9", map);
        Assert.Contains("Mouse wheel zoom: on", map);
        // Text strips the li tags, so the five controls run together in the order they were added,
        // each followed by its anchor or by default when it has no position.
        Assert.Contains("GSmallMapControl at defaultGMapTypeControl at top_rightaerial at defaultGMapTypeControl at top_leftGSmallMapControl at bottom_right", map);
        Assert.Contains("Marker: 18.2862654597873, -65.6362590193748; blow-up window: zoom 9, Normal map", map);
    }
}
