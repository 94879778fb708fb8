/*
 * Turns BarCode into a list of symbol values and draws each value's width pattern as bars on a
 * fresh white bitmap. The bitmap's size comes from the symbol count, the margins and the font.
 * OnPaint draws this bitmap on the control, but only when BarCode is not empty. SaveImage draws it
 * and writes it as a JPEG. Each draw disposes the previous bmp and replaces it.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;

namespace DrateFen
{
    /// <summary>
    /// Shows a Code 128 bar code (set C for an even number of digits, else set B) with an optional
    /// header line and the code as text underneath; bmp holds the last drawn image.
    /// </summary>
    public class BarCodeCtrl : UserControl
    {
        const int ModuleWidth = 2;
        const int QuietZone = 10;

        /// <summary>
        /// Each entry is read as alternating bar and space widths in modules, starting with a bar.
        /// A symbol value is the index into this table.
        /// </summary>
        static readonly string[] Patterns = {
            "212222", "222122", "222221", "121223", "121322", "131222", "122213", "122312", "132212", "221213",
            "221312", "231212", "112232", "122132", "122231", "113222", "123122", "123221", "223211", "221132",
            "221231", "213212", "223112", "312131", "311222", "321122", "321221", "312212", "322112", "322211",
            "212123", "212321", "232121", "111323", "131123", "131321", "112313", "132113", "132311", "211313",
            "231113", "231311", "112133", "112331", "132131", "113123", "113321", "133121", "313121", "211331",
            "231131", "213113", "213311", "213131", "311123", "311321", "331121", "312113", "312311", "332111",
            "314111", "221411", "431111", "111224", "111422", "121124", "121421", "141122", "141221", "112214",
            "112412", "122114", "122411", "142112", "142211", "241211", "221114", "413111", "241112", "134111",
            "111242", "121142", "121241", "114212", "124112", "124211", "411212", "421112", "421211", "212141",
            "214121", "412121", "111143", "111341", "131141", "114113", "114311", "411113", "411311", "113141",
            "114131", "311141", "411131", "211412", "211214", "211232", "2331112" };
        const int StartB = 104, StartC = 105, Stop = 106;

        public Bitmap bmp;
        public string BarCode { get; set; } = "";
        public string HeaderText { get; set; } = "";
        public int LeftMargin { get; set; }
        public int TopMargin { get; set; }
        public bool ShowHeader { get; set; }
        public bool ShowFooter { get; set; }

        /// <summary>Draws the bar code into bmp and saves it as a JPEG file.</summary>
        public void SaveImage(string path)
        {
            DrawImage();
            bmp.Save(path, ImageFormat.Jpeg);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (BarCode == "") return;
            DrawImage();
            e.Graphics.DrawImage(bmp, 0, 0);
        }

        void DrawImage()
        {
            List<int> symbols = Encode(BarCode ?? "");
            // Code 128 symbols are 11 modules wide and the stop pattern is 13, hence the +2. For
            // "1234", five symbols give 57 modules, so the width is LeftMargin + 20 + 114 pixels.
            int modules = symbols.Count * 11 + 2;
            float textHeight = Font.GetHeight() + 2;
            bool header = ShowHeader && !string.IsNullOrEmpty(HeaderText);
            int width = LeftMargin + 2 * QuietZone + modules * ModuleWidth;
            // The image is never shorter than the control, and it always leaves room for two text
            // lines plus 20 pixels.
            int height = Math.Max(Height, TopMargin + (int)(textHeight * 2) + 20);
            if (bmp != null) bmp.Dispose();
            bmp = new Bitmap(width, height);
            using (Graphics g = Graphics.FromImage(bmp))
            using (StringFormat centre = new StringFormat { Alignment = StringAlignment.Center })
            {
                g.Clear(Color.White);
                float top = TopMargin + (header ? textHeight : 0);
                // The bars fill the height left between the optional header line and the optional
                // footer line.
                float barHeight = height - top - (ShowFooter ? textHeight : 0);
                if (header)
                    g.DrawString(HeaderText, Font, Brushes.Black, new RectangleF(0, TopMargin, width, textHeight), centre);
                int x = LeftMargin + QuietZone;
                foreach (int symbol in symbols)
                {
                    string pattern = Patterns[symbol];
                    for (int i = 0; i < pattern.Length; i++)
                    {
                        int w = (pattern[i] - '0') * ModuleWidth;
                        // Even positions are black bars and odd positions are spaces, which only
                        // advance x.
                        if (i % 2 == 0)
                            g.FillRectangle(Brushes.Black, x, top, w, barHeight);
                        x += w;
                    }
                }
                if (ShowFooter)
                    g.DrawString(BarCode, Font, Brushes.Black, new RectangleF(0, top + barHeight, width, textHeight), centre);
            }
        }

        static List<int> Encode(string code)
        {
            List<int> symbols = new List<int>();
            // Set C is used only for non-empty, even-length, all-digit text. "123" and "12A" fall
            // to set B, and so does "", which encodes just start, check and stop.
            bool digits = code.Length > 0 && code.Length % 2 == 0;
            foreach (char c in code)
                digits = digits && c >= '0' && c <= '9';
            if (digits)
            {
                symbols.Add(StartC);
                for (int i = 0; i < code.Length; i += 2)
                    symbols.Add((code[i] - '0') * 10 + code[i + 1] - '0');
            }
            else
            {
                symbols.Add(StartB);
                foreach (char c in code)
                {
                    // Any character outside space to tilde, such as a tab, throws, so nothing is
                    // drawn or saved.
                    if (c < ' ' || c > '~')
                        throw new ArgumentException("Bar code text may hold only printable ASCII characters.");
                    // In set B, a character's value is its code minus that of space, so 'A' gives
                    // 33.
                    symbols.Add(c - ' ');
                }
            }
            // The check value is the start value plus each later value times its position, taken
            // mod 103. For "1234": 105 + 12×1 + 34×2 = 185, and 185 mod 103 = 82.
            int check = symbols[0];
            for (int i = 1; i < symbols.Count; i++)
                check += symbols[i] * i;
            symbols.Add(check % 103);
            symbols.Add(Stop);
            return symbols;
        }
    }
}
