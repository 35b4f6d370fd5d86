using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Text.RegularExpressions;
using Xunit;

// A browser session on the site that test.sh started: it keeps the session cookie, and posts
// Web Forms postbacks with the page's fields, as a browser sends them.
public class Site
{
    readonly HttpClient http = new HttpClient(new HttpClientHandler { CookieContainer = new CookieContainer() });

    // A browser's User-Agent, so that the site renders for it as for one (client-side validation included).
    public Site(string path)
    {
        http.DefaultRequestHeaders.UserAgent.ParseAdd("Mozilla/5.0 (X11; Linux x86_64) Chrome/120.0 Safari/537.36");
        Open(path);
    }

    public Uri Url { get; private set; }
    public string Html { get; private set; }

    public string Open(string path)
    {
        // Paths resolve against the site root. PostBack, by contrast, resolves the form action
        // against the current page.
        return Load(http.GetAsync(new Uri(new Uri("http://127.0.0.1:8080/"), path)));
    }

    // Clicks the submit or image button named target, or else raises target as __EVENTTARGET
    // (a LinkButton, a grid command, an AutoPostBack list); fields holds what the user typed or chose.
    public string PostBack(string target, string argument = "", Dictionary<string, string> fields = null)
    {
        Dictionary<string, string> form = new Dictionary<string, string>();
        // Group 1 is the tag name. Group 2 is a select's options and group 3 a textarea's text,
        // each running to its first closing tag.
        foreach (Match m in Regex.Matches(Html, @"<(input|select|textarea)\b[^>]*>(?:(?<=<select[^>]*>)(.*?)</select>|(?<=<textarea[^>]*>)(.*?)</textarea>)?", RegexOptions.Singleline))
        {
            string name = Attribute(m.Value, "name"), type = Attribute(m.Value, "type");
            // Buttons are left out so that only the clicked one is posted. Unnamed elements are
            // never posted.
            if (name == null || type == "submit" || type == "image" || type == "button") continue;
            // Unchecked radios and checkboxes send nothing, so a radio group keeps only its
            // checked item.
            if ((type == "radio" || type == "checkbox") && !m.Value.Contains("checked=")) continue;
            if (m.Groups[1].Value == "select")
            {
                // With no selected option, the first option's value is posted, as a browser does.
                Match option = Regex.Match(m.Groups[2].Value, "<option selected=\"selected\" value=\"([^\"]*)\"");
                form[name] = WebUtility.HtmlDecode(option.Success ? option.Groups[1].Value : Regex.Match(m.Groups[2].Value, "value=\"([^\"]*)\"").Groups[1].Value);
            }
            else form[name] = m.Groups[1].Value == "textarea" ? WebUtility.HtmlDecode(Regex.Replace(m.Groups[3].Value, "^\r?\n", "")) : Attribute(m.Value, "value") ?? "";
        }
        // This matches only when type comes right before name in the tag.
        Match button = Regex.Match(Html, "<input type=\"(submit|image)\" name=\"" + Regex.Escape(target) + "\"[^>]*>");
        // Without such a button the target goes in __EVENTTARGET, the way __doPostBack raises an
        // event.
        if (!button.Success) { form["__EVENTTARGET"] = target; form["__EVENTARGUMENT"] = argument; }
        else if (button.Groups[1].Value == "submit") form[target] = Attribute(button.Value, "value");
        else { form[target + ".x"] = "1"; form[target + ".y"] = "1"; }
        // The caller's fields go last so they override what the page rendered. Hidden fields such
        // as the view state still come from the page.
        foreach (KeyValuePair<string, string> f in fields ?? new Dictionary<string, string>()) form[f.Key] = f.Value;
        string action = Attribute(Regex.Match(Html, "<form[^>]*>").Value, "action");
        // The action is resolved against the current Url, since a page in a folder posts a
        // relative action.
        return Load(http.PostAsync(new Uri(Url, action), new FormUrlEncodedContent(form)));
    }

    // The postback target of the link that shows this text.
    public string LinkTarget(string text)
    {
        // Only links with an empty argument match, and &#39; is the encoded quote of the rendered
        // script.
        Match m = Regex.Match(Html, @"href=""javascript:__doPostBack\(&#39;([^&]*)&#39;,&#39;&#39;\)"">" + Regex.Escape(text) + "</a>");
        Assert.True(m.Success, "no link " + text);
        return m.Groups[1].Value;
    }

    public static string Attribute(string tag, string name)
    {
        // The leading \s keeps name from matching the end of a longer attribute. Null means
        // absent, and "" means an empty value.
        Match m = Regex.Match(tag ?? "", "\\s" + name + "=\"([^\"]*)\"");
        return m.Success ? WebUtility.HtmlDecode(m.Groups[1].Value) : null;
    }

    // The element whose id is id, or inside a grid ends in _id_N: its text with tags removed, or null
    // when the page doesn't render it; Tag gives its opening tag.
    public static string Text(string html, string id)
    {
        // The text runs to the first closing tag with the same tag name.
        Match m = Regex.Match(html, "<(\\w+)[^>]*\\sid=\"(?:[^\"]*_)?" + id + "(?:_\\d+)?\"[^>]*>(.*?)</\\1>", RegexOptions.Singleline);
        return m.Success ? WebUtility.HtmlDecode(Regex.Replace(m.Groups[2].Value, "<[^>]*>", "")).Trim() : null;
    }

    public static string Tag(string html, string id)
    {
        Match m = Regex.Match(html, "<[^>]*\\sid=\"(?:[^\"]*_)?" + id + "(?:_\\d+)?\"[^>]*>");
        return m.Success ? m.Value : null;
    }

    public string Text(string id) { return Text(Html, id); }
    public string Tag(string id) { return Tag(Html, id); }

    // The rows of a grid, each as its HTML.
    public List<string> Rows(string grid)
    {
        Match table = Regex.Match(Html, "<table[^>]*id=\"" + grid + "\"[^>]*>(.*?)</table>", RegexOptions.Singleline);
        // The table is split at row boundaries, so each piece holds one row's markup. A missing
        // table gives no rows.
        return table.Success ? Regex.Split(table.Groups[1].Value, "</tr>\\s*<tr>").ToList() : new List<string>();
    }

    // What each row of a grid shows in the element with this id.
    public List<string> Column(string grid, string id)
    {
        return Rows(grid).Select(r => Text(r, id)).ToList();
    }

    string Load(System.Threading.Tasks.Task<HttpResponseMessage> request)
    {
        HttpResponseMessage response = request.Result;
        // After redirects, RequestMessage is the final request, so Url names the page actually
        // shown.
        Url = response.RequestMessage.RequestUri;
        Html = response.Content.ReadAsStringAsync().Result;
        // Html is set even on failure, and the error page's headings go into the message.
        if (!response.IsSuccessStatusCode)
            throw new Exception(Url + ": " + (int)response.StatusCode + " " + Regex.Match(Html, "<h1>(.*?)</h1>\\s*<h2[^>]*>(.*?)</h2>", RegexOptions.Singleline).Value);
        return Html;
    }
}
