using System.Drawing;
using System.Net;
using System.Text;
using System.Windows.Forms;

namespace Galviren
{
    /// <summary>
    /// Turns a RichTextBox's text into HTML: every run of characters with the same font, size,
    /// style and colour becomes a span; runs of spaces and line breaks are kept.
    /// </summary>
    public class HTMLConvertFromRtf
    {
        public string Execute(RichTextBox rtbText)
        {
            StringBuilder sbHtml = new StringBuilder("<html><body>");
            string sText = rtbText.Text;
            string sStyle = null;
            bool bSpace = true;
            for (int i = 0; i < sText.Length; i++)
            {
                char cChar = sText[i];
                if (cChar == '\r') continue;
                if (cChar == '\n')
                {
                    sbHtml.Append("<br>\r\n");
                    bSpace = true;
                    continue;
                }
                rtbText.Select(i, 1);
                string sRunStyle = GetStyle(rtbText);
                if (sRunStyle != sStyle)
                {
                    if (sStyle != null) sbHtml.Append("</span>");
                    sbHtml.Append("<span style=\"" + sRunStyle + "\">");
                    sStyle = sRunStyle;
                }
                // A space after a space or at a line's start would be dropped by the browser.
                sbHtml.Append(cChar == ' ' && bSpace ? "&nbsp;" : WebUtility.HtmlEncode(cChar.ToString()));
                bSpace = cChar == ' ';
            }
            if (sStyle != null) sbHtml.Append("</span>");
            rtbText.Select(0, 0);
            return sbHtml.Append("</body></html>").ToString();
        }

        private string GetStyle(RichTextBox rtbText)
        {
            Font fFont = rtbText.SelectionFont ?? rtbText.Font;
            string sStyle = "font-family:'" + fFont.Name + "';font-size:" + fFont.SizeInPoints.ToString(System.Globalization.CultureInfo.InvariantCulture) + "pt";
            if (fFont.Bold) sStyle += ";font-weight:bold";
            if (fFont.Italic) sStyle += ";font-style:italic";
            if (fFont.Underline) sStyle += ";text-decoration:underline";
            sStyle += ";color:" + ColorTranslator.ToHtml(Color.FromArgb(rtbText.SelectionColor.ToArgb()));
            return sStyle;
        }
    }
}
