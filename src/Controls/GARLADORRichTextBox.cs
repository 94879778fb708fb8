using System;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;

namespace GARLADORCustomControl
{
    /// <summary>A rich text box that can print its text across pages.</summary>
    public class GARLADORRichTextBox : RichTextBox
    {
        /// <summary>
        /// Prints the text from charFrom up to charTo inside the page's margins and returns the
        /// position where the next page starts (charTo when all of it fitted).
        /// </summary>
        public int Print(int charFrom, int charTo, PrintPageEventArgs e)
        {
            charTo = Math.Min(charTo, TextLength);
            if (charFrom >= charTo) return charTo;
            string text = Text.Substring(charFrom, charTo - charFrom);
            int fitted, lines;
            using (StringFormat format = new StringFormat(StringFormatFlags.LineLimit))
            {
                e.Graphics.MeasureString(text, Font, e.MarginBounds.Size, format, out fitted, out lines);
                if (fitted <= 0) return charTo;
                e.Graphics.DrawString(text.Substring(0, fitted), Font, Brushes.Black, e.MarginBounds, format);
            }
            return charFrom + fitted;
        }
    }
}
