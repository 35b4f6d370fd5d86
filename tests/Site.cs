using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Text.RegularExpressions;

// A browser session on the site that test.sh started: it keeps the session cookie, and posts
// Web Forms postbacks with the page's fields, as a browser sends them.
public class Site
{
    readonly HttpClient http = new HttpClient(new HttpClientHandler { CookieContainer = new CookieContainer() });
    public Uri Url { get; private set; }
    public string Html { get; private set; }

    public string Open(string path)
    {
        return Load(http.GetAsync(new Uri(new Uri("http://127.0.0.1:8080/"), path)));
    }

    // Clicks the submit or image button named target, or else raises target as __EVENTTARGET
    // (a LinkButton, a grid command, an AutoPostBack list); fields holds what the user typed or chose.
    public string PostBack(string target, string argument = "", Dictionary<string, string> fields = null)
    {
        Dictionary<string, string> form = new Dictionary<string, string>();
        foreach (Match m in Regex.Matches(Html, @"<(input|select|textarea)\b[^>]*>(?:(?<=<select[^>]*>)(.*?)</select>|(?<=<textarea[^>]*>)(.*?)</textarea>)?", RegexOptions.Singleline))
        {
            string name = Attribute(m.Value, "name"), type = Attribute(m.Value, "type");
            if (name == null || type == "submit" || type == "image" || type == "button") continue;
            if ((type == "radio" || type == "checkbox") && !m.Value.Contains("checked=")) continue;
            if (m.Groups[1].Value == "select")
            {
                Match option = Regex.Match(m.Groups[2].Value, "<option selected=\"selected\" value=\"([^\"]*)\"");
                form[name] = WebUtility.HtmlDecode(option.Success ? option.Groups[1].Value : Regex.Match(m.Groups[2].Value, "value=\"([^\"]*)\"").Groups[1].Value);
            }
            else form[name] = m.Groups[1].Value == "textarea" ? WebUtility.HtmlDecode(m.Groups[3].Value) : Attribute(m.Value, "value") ?? "";
        }
        Match button = Regex.Match(Html, "<input type=\"(submit|image)\" name=\"" + Regex.Escape(target) + "\"[^>]*>");
        if (!button.Success) { form["__EVENTTARGET"] = target; form["__EVENTARGUMENT"] = argument; }
        else if (button.Groups[1].Value == "submit") form[target] = Attribute(button.Value, "value");
        else { form[target + ".x"] = "1"; form[target + ".y"] = "1"; }
        foreach (KeyValuePair<string, string> f in fields ?? new Dictionary<string, string>()) form[f.Key] = f.Value;
        string action = Attribute(Regex.Match(Html, "<form[^>]*>").Value, "action");
        return Load(http.PostAsync(new Uri(Url, action), new FormUrlEncodedContent(form)));
    }

    // The first postback target that the page names in __doPostBack('target', 'argument') calls with this argument.
    public string TargetOf(string argument)
    {
        return Regex.Match(WebUtility.HtmlDecode(Html), @"__doPostBack\('([^']*)','" + Regex.Escape(argument) + "'\\)").Groups[1].Value;
    }

    public static string Attribute(string tag, string name)
    {
        Match m = Regex.Match(tag, "\\s" + name + "=\"([^\"]*)\"");
        return m.Success ? WebUtility.HtmlDecode(m.Groups[1].Value) : null;
    }

    // The text of the element with this id, its tags removed; null if the page doesn't render it.
    public string Text(string id)
    {
        Match m = Regex.Match(Html, "<(\\w+)[^>]*\\sid=\"" + Regex.Escape(id) + "\"[^>]*>(.*?)</\\1>", RegexOptions.Singleline);
        return m.Success ? WebUtility.HtmlDecode(Regex.Replace(m.Groups[2].Value, "<[^>]*>", "")).Trim() : null;
    }

    // The opening tag of the element with this id; null if the page doesn't render it.
    public string Tag(string id)
    {
        Match m = Regex.Match(Html, "<[^>]*\\sid=\"" + Regex.Escape(id) + "\"[^>]*>");
        return m.Success ? m.Value : null;
    }

    string Load(System.Threading.Tasks.Task<HttpResponseMessage> request)
    {
        HttpResponseMessage response = request.Result;
        Url = response.RequestMessage.RequestUri;
        Html = response.Content.ReadAsStringAsync().Result;
        if (!response.IsSuccessStatusCode) throw new Exception(Url + ": " + (int)response.StatusCode + "\n" + Html);
        return Html;
    }
}
