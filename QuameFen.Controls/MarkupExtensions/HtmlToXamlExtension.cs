using System;
using System.Collections.Generic;
using System.Net;
using System.Security;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Markup;

namespace QuameFen.Controls.MarkupExtensions
{
    /// <summary>
    /// Turns a piece of HTML (a tooltip's text) into a TextBlock: each paragraph, heading or line
    /// break starts a new line, headings are bold and larger, b/strong, i/em and u mark their text,
    /// and entities are decoded. Any other '&lt;' or '&amp;' is shown as written.
    /// </summary>
    public class HtmlToXamlExtension : MarkupExtension
    {
        private static readonly Regex Tag = new Regex(@"<(/?)(p|h[1-6]|br|div|b|strong|i|em|u)\s*(/?)>", RegexOptions.IgnoreCase);

        private readonly string html;

        public HtmlToXamlExtension(string html)
        {
            this.html = html;
        }

        /// <summary>
        /// Needs no service provider: the value depends on the HTML alone.
        /// </summary>
        public override object ProvideValue(IServiceProvider serviceProvider)
        {
            return XamlReader.Parse(ConvertHtmlToXaml(html));
        }

        private static string ConvertHtmlToXaml(string html)
        {
            var xaml = new StringBuilder("<TextBlock xmlns=\"http://schemas.microsoft.com/winfx/2006/xaml/presentation\" TextWrapping=\"Wrap\">");
            var open = new Stack<string>();
            bool started = false;
            int at = 0;
            html = html ?? string.Empty;

            void AppendText(string text)
            {
                if (text.Length == 0) { return; }
                string value = SecurityElement.Escape(WebUtility.HtmlDecode(text));
                // A value starting with '{' would be read as a markup extension.
                xaml.Append("<Run Text=\"").Append(value.StartsWith("{") ? "{}" + value : value).Append("\"/>");
                started = true;
            }

            foreach (Match match in Tag.Matches(html))
            {
                AppendText(html.Substring(at, match.Index - at));
                at = match.Index + match.Length;
                string name = match.Groups[2].Value.ToLowerInvariant();
                string element = name switch
                {
                    "b" or "strong" => "Bold",
                    "i" or "em" => "Italic",
                    "u" => "Underline",
                    _ => name[0] == 'h' ? "Span" : null,
                };
                if (match.Groups[1].Length > 0)
                {
                    // A closing tag closes its element and any left open inside it.
                    if (element != null && open.Contains(element))
                    {
                        string closed;
                        do { closed = open.Pop(); xaml.Append("</").Append(closed).Append('>'); } while (closed != element);
                    }
                    continue;
                }
                if (element == null || element == "Span")
                {
                    if (started) { xaml.Append("<LineBreak/>"); }
                    started = true;
                }
                if (element != null && match.Groups[3].Length == 0)
                {
                    xaml.Append(element == "Span" ? "<Span FontWeight=\"Bold\" FontSize=\"14\">" : "<" + element + ">");
                    open.Push(element);
                }
            }
            AppendText(html.Substring(at));
            while (open.Count > 0) { xaml.Append("</").Append(open.Pop()).Append('>'); }
            return xaml.Append("</TextBlock>").ToString();
        }
    }
}
