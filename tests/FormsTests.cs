/*
 * Fills in and posts the request form and the FAQ form. It then reads the mail each one leaves in
 * the SMTP pickup folder and checks the subject and the filled-in values. Submit finds the new
 * mail by comparing the folder's files before and after the postback. Other tests check that Clear
 * empties the fields and that the FAQ page renders its client-side validators.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Xunit;

public class FormsTests
{
    // Submits the form and returns the one mail that it left in the pickup folder.
    static string Submit(Site site, string button, Dictionary<string, string> fields)
    {
        // CreateDirectory does nothing when the folder already exists, and it keeps GetFiles from
        // throwing on a first run.
        Directory.CreateDirectory("/tmp/marina-mail");
        string[] before = Directory.GetFiles("/tmp/marina-mail");
        site.PostBack(button, "", fields);
        // Only files that appeared during this postback count, so mails left by earlier tests are
        // ignored; Assert.Single then requires exactly one.
        string[] mails = Directory.GetFiles("/tmp/marina-mail").Except(before).ToArray();
        Assert.Single(mails);
        string mail = File.ReadAllText(mails[0]);
        Assert.Contains("To: info@harborpointmarina.example", mail);
        Assert.DoesNotContain("$", mail);
        return mail;
    }

    [Fact]
    public void RequestFormMailsTheFilledTemplateAndReloads()
    {
        Site site = new Site("Boatyard/request_form.aspx");
        string mail = Submit(site, "btnSubmit", new Dictionary<string, string> {
            ["txtBoatName"] = "Sea < Breeze & Co", ["rblTypeBoat"] = "Sail", ["rblHullType"] = "Wood", ["txtHullTypeOthers"] = "Carbon",
            ["txtArrivalDate"] = "2027-01-05", ["txtLengthOfStay"] = "10", ["txtHomePhone"] = "787", ["txtHomePhone2"] = "555", ["txtHomePhone3"] = "0100" });
        Assert.Contains("Subject: Seaside Marina Request Info", mail);
        // Entered text reaches the HTML body encoded: < becomes &lt; and & becomes &amp;.
        Assert.Contains("<td>Sea &lt; Breeze &amp; Co</td>", mail);
        Assert.Contains("<td>Sail</td>", mail);
        // With Wood chosen and Carbon typed in the other box, the mail shows the typed hull type.
        Assert.Contains("<td>Carbon</td>", mail);
        // The arrival date and the length of stay share one cell: 2027-01-05, two spaces, then
        // Staying for 10 days.
        Assert.Contains("<td>2027-01-05  Staying for 10 days</td>", mail);
        // The three phone boxes 787, 555 and 0100 are joined as (787)555-0100.
        Assert.Contains("<td>(787)555-0100</td>", mail);
        // After the submit the page comes back with an empty boat name. Attribute gives null when
        // the tag has no value attribute, so null and empty both pass.
        Assert.Equal("", Site.Attribute(site.Tag("txtBoatName"), "value") ?? "");

        // This second post reuses the reloaded page's fields, so the hull box is empty and the
        // Steel choice shows, while an empty boat type choice gives way to the typed Trawler.
        mail = Submit(site, "btnSubmit", new Dictionary<string, string> { ["rblTypeBoat"] = "", ["txtOtherType"] = "Trawler", ["rblHullType"] = "Steel" });
        Assert.Contains("<td>Trawler</td>", mail);
        Assert.Contains("<td>Steel</td>", mail);
    }

    [Fact]
    public void RequestFormClearEmptiesEveryField()
    {
        Site site = new Site("Boatyard/request_form.aspx");
        site.PostBack("btnClear", "", new Dictionary<string, string> {
            ["txtBoatName"] = "Breeze", ["rblTypeBoat"] = "Sail", ["rblHullType"] = "Wood", ["txtMobilePhone3"] = "1234", ["txtMailingAddress"] = "PO Box 1" });
        Assert.DoesNotContain(" value=\"Breeze\"", site.Html);
        Assert.DoesNotContain("1234", site.Html);
        Assert.DoesNotContain("PO Box 1", site.Html);
        // Each radio list's fourth item, with id suffix _3, has an empty value, and Clear leaves
        // that item checked.
        Assert.Contains("value=\"\" checked=\"checked\"", site.Tag("rblTypeBoat_3"));
        Assert.Contains("value=\"\" checked=\"checked\"", site.Tag("rblHullType_3"));
    }

    [Fact]
    public void FaqFormMailsTheFilledTemplateAndClears()
    {
        Site site = new Site("faq.aspx");
        Dictionary<string, string> fields = new Dictionary<string, string> {
            ["txtOwnersName"] = "Ana & Luis", ["txtemail"] = "ana@mail.example", ["txtHomePhone"] = "787",
            ["txtHomePhone2"] = "555", ["txtHomePhone3"] = "0199", ["txtQuestion"] = "Is a slip < 40 ft free?" };
        string mail = Submit(site, "btSubmit", fields);
        Assert.Contains("Subject: Harbor Point Marina F.A.Q. Request", mail);
        Assert.Contains("<td>Ana &amp; Luis</td>", mail);
        Assert.Contains("<td>(787)555-0199</td>", mail);
        Assert.Contains("<td>ana@mail.example</td>", mail);
        Assert.Contains("<td>Is a slip &lt; 40 ft free?</td>", mail);

        // The same values are posted with Clear, so their absence shows that the server emptied
        // the fields.
        site.PostBack("btClear", "", fields);
        Assert.DoesNotContain("Ana", site.Html);
        Assert.DoesNotContain("0199", site.Html);
        Assert.DoesNotContain("slip", site.Html);
    }

    [Fact]
    public void FaqFormChecksItsFieldsInTheBrowser()
    {
        Site site = new Site("faq.aspx");
        foreach (string field in new[] { "txtOwnersName", "txtemail", "txtHomePhone", "txtHomePhone2", "txtHomePhone3", "txtQuestion" })
            Assert.Matches("\\.controltovalidate = \"" + field + "\"", site.Html);
        Assert.Contains("vregEmail.evaluationfunction = \"RegularExpressionValidatorEvaluateIsValid\"", site.Html);
        // The form's submit runs the validators first and is cancelled when they fail.
        Assert.Contains("if (!window.ValidatorOnSubmit()) return false;", site.Html);
    }
}
