using Xunit;

public class ContentPagesTests
{
    [Theory]
    [InlineData("belriRen.DEV/about_us.aspx", "About Us")]
    [InlineData("belriRen.DEV/dry_stack.aspx", "Dry Stack")]
    [InlineData("belriRen.DEV/facilities.aspx", "Facilities")]
    [InlineData("belriRen.DEV/future_plan.aspx", "Future Plans")]
    [InlineData("Contact.aspx", "Contact Us")]
    [InlineData("Boatyard/index.aspx", "Boatyard")]
    [InlineData("Boatyard/events.aspx", "Boatyard Events")]
    [InlineData("Boatyard/slips.aspx", "Slips")]
    public void ContentPageShowsItsHeading(string path, string heading)
    {
        Assert.Contains("<h1>" + heading + "</h1>", new Site().Open(path));
    }

    [Fact]
    public void HomeLinksToEveryPageAndEachOpens()
    {
        Site site = new Site();
        string home = site.Open("belriRen.DEV/Default.aspx");
        Assert.Contains("<h1>Harbor Point Marina</h1>", home);
        var links = System.Text.RegularExpressions.Regex.Matches(home, "href=\"([^\"]*)\"");
        Assert.Equal(18, links.Count);
        foreach (System.Text.RegularExpressions.Match link in links)
            Assert.Contains("<h1>", new Site().Open("belriRen.DEV/" + link.Groups[1].Value));
    }

    [Theory]
    [InlineData("App_Web_zlxkv1my/mega_yachts.aspx", "Mega Yachts")]
    [InlineData("App_Web_zlxkv1my/pdreyhurrican_season.aspx", "Hurricane Season")]
    public void YachtPagesLeadToTheRequestFormAndTheHurricaneProgram(string path, string heading)
    {
        Site site = new Site();
        site.Open(path);
        Assert.Equal(heading, site.Text("imgAboutUs") ?? Site.Attribute(site.Tag("imgAboutUs"), "alt"));
        Assert.Contains("request_form.aspx", Site.Attribute(site.Tag("lnkRequestForm"), "href"));
        Assert.Contains("pdreyhurrican_season.aspx", Site.Attribute(site.Tag("lnkHurricaneProgram"), "href"));
        Assert.Contains("<h1>" + heading + "</h1>", site.Html);
    }
}
