/*
 * Checks the content pages. The home page links to eighteen pages, and each one opens with its
 * link text as its h1 heading. The two yacht pages point to the request form and to the hurricane
 * program, and show an image that loads.
 */
using System.Linq;
using System.Text.RegularExpressions;
using Xunit;

public class ContentPagesTests
{
    [Fact]
    public void HomeLinksToEveryPageAndEachOpensWithItsHeading()
    {
        Site site = new Site("Default.aspx");
        Assert.Contains("<h1>Harbor Point Marina</h1>", site.Html);
        // Captures each href together with the text up to the next tag, joined by one space.
        string[] links = Regex.Matches(site.Html, "href=\"([^\"]*)\">([^<]*)<").Select(m => m.Groups[1].Value + " " + m.Groups[2].Value).ToArray();
        Assert.Equal(18, links.Length);
        foreach (string link in links)
        {
            // Splitting at the first space only keeps a heading with spaces whole, so the href
            // part must hold no space.
            string[] parts = link.Split(' ', 2);
            Assert.Contains("<h1>" + parts[1] + "</h1>", new Site(parts[0]).Html);
        }
    }

    [Theory]
    [InlineData("mega_yachts.aspx")]
    [InlineData("hurricane_season.aspx")]
    public void YachtPagesLeadToTheRequestFormAndTheHurricaneProgram(string path)
    {
        Site site = new Site(path);
        // The address sits quoted inside an attribute of the link's opening tag, so its quotes
        // appear encoded as &quot;.
        Assert.Contains("&quot;Boatyard/request_form.aspx&quot;", site.Tag("lnkRequestForm"));
        Assert.Contains("&quot;hurricane_season.aspx&quot;", site.Tag("lnkHurricaneProgram"));
        // Open throws on any non-success status, so this fails if the image does not load.
        site.Open(Site.Attribute(site.Tag("imgAboutUs"), "src"));
    }
}
