// Part of the mono-webkit stand-in. It has no renderer: all it shows of a page is its links and
// its GET forms as plain controls, so that a person can follow a link or send a form, which the
// engine then loads as a navigation (LoadStarted first, as a real engine does).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace Mono.WebKit
{
    static class LinkPanel
    {
        private const RegexOptions Options = RegexOptions.Singleline | RegexOptions.IgnoreCase;

        public static void Show(Control host, Page page, Action<string> go)
        {
            host.Controls.Clear();
            FlowLayoutPanel panel = new FlowLayoutPanel { Dock = DockStyle.Fill, FlowDirection = FlowDirection.TopDown, AutoScroll = true };
            // Unlike a rendering engine, this lists only a tags whose href is in double quotes. It
            // lists only forms whose action is double-quoted, and sends each of them as a GET
            // whatever its method.
            foreach (Match a in Regex.Matches(page.BodyHtml, "<a\\s[^>]*href=\"([^\"]*)\"[^>]*>(.*?)</a>", Options))
            {
                string href = Resolve(page.Url, a.Groups[1].Value);
                LinkLabel link = new LinkLabel { Text = Regex.Replace(a.Groups[2].Value, "<[^>]*>", ""), AutoSize = true };
                link.LinkClicked += (sender, e) => go(href);
                panel.Controls.Add(link);
            }
            foreach (Match form in Regex.Matches(page.BodyHtml, "<form[^>]*action=\"([^\"]*)\"[^>]*>(.*?)</form>", Options))
            {
                string action = Resolve(page.Url, form.Groups[1].Value);
                List<Func<string>> fields = new List<Func<string>>();
                Button submit = new Button { Text = "OK", AutoSize = true };
                foreach (Match input in Regex.Matches(form.Groups[2].Value, "<input[^>]*>", Options))
                {
                    string name = Attribute(input.Value, "name"), type = Attribute(input.Value, "type"), value = Attribute(input.Value, "value");
                    if (type == "submit")
                    {
                        submit.Text = value;
                    }
                    else if (type == "hidden")
                    {
                        fields.Add(() => name + "=" + Uri.EscapeDataString(value));
                    }
                    else
                    {
                        TextBox box = new TextBox { UseSystemPasswordChar = type == "password", Width = 200 };
                        fields.Add(() => name + "=" + Uri.EscapeDataString(box.Text));
                        panel.Controls.Add(box);
                    }
                }
                submit.Click += (sender, e) => go(action + "?" + string.Join("&", fields.Select(field => field())));
                panel.Controls.Add(submit);
            }
            host.Controls.Add(panel);
        }

        private static string Attribute(string tag, string name)
        {
            Match m = Regex.Match(tag, "\\s" + name + "=\"([^\"]*)\"", Options);
            return m.Success ? WebUtility.HtmlDecode(m.Groups[1].Value) : "";
        }

        private static string Resolve(string baseUrl, string href)
        {
            Uri uri;
            href = WebUtility.HtmlDecode(href);
            return Uri.TryCreate(new Uri(baseUrl), href, out uri) ? uri.AbsoluteUri : href;
        }
    }
}
