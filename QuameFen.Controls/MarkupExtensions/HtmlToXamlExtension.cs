using System;
using System.Net;
using System.Security;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Markup;

namespace QuameFen.Controls.MarkupExtensions
{
    /// <summary>
    /// Turns the HTML of a plane row's tooltip into a TextBlock: each paragraph or h1 heading starts a
    /// new line, a heading is bold and larger, and entities are decoded. Any other '&lt;' or '&amp;' is
    /// shown as written.
    /// </summary>
    public class HtmlToXamlExtension : MarkupExtension
    {
        private static readonly Regex Tag = new Regex(@"<(/?)(h1|p/?)>");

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
            int open = 0;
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
                bool heading = match.Groups[2].Value == "h1";
                if (match.Groups[1].Length > 0)
                {
                    // A closing h1 closes its heading, if one is open.
                    if (heading && open > 0) { open--; xaml.Append("</Span>"); }
                    continue;
                }
                if (started) { xaml.Append("<LineBreak/>"); }
                started = true;
                if (heading) { open++; xaml.Append("<Span FontWeight=\"Bold\" FontSize=\"14\">"); }
            }
            AppendText(html.Substring(at));
            for (; open > 0; open--) { xaml.Append("</Span>"); }
            return xaml.Append("</TextBlock>").ToString();
        }
    }
}
