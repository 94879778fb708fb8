/*
 * Loads one UI theme from the database Theme table into public fields. The constructor takes the
 * first Theme row whose ID appears in the theme column of RX_PhrmRxProsessing, and falls back to
 * the row whose theme is Silver. It fills every field from that row: colour text goes through
 * getcolor, and images come from the project resources under the lower-cased theme name plus a
 * fixed suffix. With no row at all, every field keeps its default.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace DrateFen
{
    public class CuurentTheme
    {
        public string Name;
        private Color _BackGroundColor;
        private Color _HeaderColor;
        public Color DisabledButtonForeColor;
        public string DisabledButtonFontsize;
        public Image DisabledButtonBackGroundImage;
        public string DisabledButtonFont;
        public Color SelectedButtonForeColor;
        public string SelectedButtonFontsize;
        public Image SelectedButtonBackGroundImage;
        public string SelectedButtonFont;
        public Color ButtonForeColor;
        public string ButtonFont;
        public Color MainMenuForeColor;
        public string ButtonFontsize;
        public string Buttonheight;
        public string Buttonwidth;
        public Image ButtonBackGroundImage;
        public Image ButtonBackGroundImage_Small;
        public Image ButtonBackGroundImage_leftarrow;
        public Image ButtonBackGroundImage_rightarrow;
        public Image ButtonBackGroundImage_search;
        public Image PanelBackGroundImage_small;
        public Image PanelBackGroundImage_large;
        public Image PanelBackGroundImage_medium;
        /// <summary>
        /// Cast straight from the integer in ButtonBgImageLayout, so 0 to 4 map to None, Tile,
        /// Center, Stretch and Zoom.
        /// </summary>
        public ImageLayout ButtonImagelayout;
        public Color MDIBackGroundColor;
        public Color GridAltRowColor;
        public Color GridSelRowColor;
        public Color GridRowColor;
        private DataTable Dttemp;

        /// <summary>
        /// Holds the parts from getcolor's most recent split; it lives on the instance, not inside
        /// the method.
        /// </summary>
        private string[] arr;
        public Color BackGroundColor
        {
            get { return _BackGroundColor; }
            set { _BackGroundColor = value; }
        }
        public Color HeaderColor
        {
            get { return _HeaderColor; }
            set { _HeaderColor = value; }
        }
        public CuurentTheme()
        {           
            // Active theme first: the subquery collects the theme IDs held in RX_PhrmRxProsessing,
            // and Rows[0] below takes the first match if several rows come back.
            Dttemp = DrateFen.BLL.DB.GetData("select t.* from Theme t where ID in (select theme from RX_PhrmRxProsessing)");
            // With no active theme row, fall back to the row whose theme column is Silver.
            if(Dttemp.Rows.Count<=0){
                 Dttemp = DrateFen.BLL.DB.GetData("select t.* from Theme t where theme ='Silver'");
             }


            // With no row, nothing below runs, so images stay null and colours stay Color.Empty.
            if (Dttemp.Rows.Count > 0)
            {
                BackGroundColor = getcolor(Dttemp.Rows[0]["Backgroundcolor"].ToString());
                HeaderColor = getcolor(Dttemp.Rows[0]["HeaderColor"].ToString());
                MainMenuForeColor = getcolor(Dttemp.Rows[0]["MainMenuForeColor"].ToString());
                // Convert.ToInt32 throws on empty or non-numeric text, which aborts construction.
                ButtonImagelayout = (ImageLayout)Convert.ToInt32(Dttemp.Rows[0]["ButtonBgImageLayout"].ToString());
                this.Name = Dttemp.Rows[0]["Theme"].ToString().ToLower();
                this.ButtonFontsize = Dttemp.Rows[0]["ButtonFontSize"].ToString();
                this.ButtonFont = Dttemp.Rows[0]["ButtonFont"].ToString();
                this.ButtonForeColor = getcolor(Dttemp.Rows[0]["ButtonForeColor"].ToString());
                this.Buttonheight = Dttemp.Rows[0]["ButtonHeight"].ToString();
                this.Buttonwidth = Dttemp.Rows[0]["ButtonWidth"].ToString();
                this.MDIBackGroundColor = getcolor(Dttemp.Rows[0]["MDIBackColor"].ToString());

                //Disabled Button
                this.DisabledButtonFont = Dttemp.Rows[0]["DisabledButtonFont"].ToString();
                this.DisabledButtonForeColor = getcolor(Dttemp.Rows[0]["DisabledButtonForeColor"].ToString());
                this.DisabledButtonFontsize = Dttemp.Rows[0]["DisabledFontsize"].ToString();
                // ResourceManager.GetObject returns null for a missing key, so a theme without a
                // matching _status image leaves this null. A resource that is not a bitmap makes
                // the cast throw.
                this.DisabledButtonBackGroundImage = (Bitmap)DrateFen.Properties.Resources.ResourceManager.GetObject(this.Name.ToString() + "_status");


                //Selected Button
                this.SelectedButtonFont = Dttemp.Rows[0]["SelectedButtonFont"].ToString();
                this.SelectedButtonForeColor = getcolor(Dttemp.Rows[0]["SelectedButtonForeColor"].ToString());
                this.SelectedButtonFontsize = Dttemp.Rows[0]["SelectedButtonFontsize"].ToString();
                this.SelectedButtonBackGroundImage = (Bitmap)DrateFen.Properties.Resources.ResourceManager.GetObject(this.Name.ToString() + "_left_nav_active");

                // The normal and the small button image both read the same _small_button resource.
                this.ButtonBackGroundImage = (Bitmap)DrateFen.Properties.Resources.ResourceManager.GetObject(this.Name.ToString() + "_small_button");
                this.ButtonBackGroundImage_Small = (Bitmap)DrateFen.Properties.Resources.ResourceManager.GetObject(this.Name.ToString() + "_small_button");
                this.ButtonBackGroundImage_leftarrow = (Bitmap)DrateFen.Properties.Resources.ResourceManager.GetObject(this.Name.ToString() + "_leftarrow");
                this.ButtonBackGroundImage_rightarrow = (Bitmap)DrateFen.Properties.Resources.ResourceManager.GetObject(this.Name.ToString() + "_rightarrow");
                this.ButtonBackGroundImage_search = (Bitmap)DrateFen.Properties.Resources.ResourceManager.GetObject(this.Name.ToString() + "_searchicon");

                //Individual Panels
                this.PanelBackGroundImage_small = (Bitmap)DrateFen.Properties.Resources.ResourceManager.GetObject(this.Name.ToString() + "_panel_1");
                // Suffix _panel_1 feeds the small panel, _panel_m the large one and _panel_2 the
                // medium one.
                this.PanelBackGroundImage_large = (Bitmap)DrateFen.Properties.Resources.ResourceManager.GetObject(this.Name.ToString() + "_panel_m");
                this.PanelBackGroundImage_medium = (Bitmap)DrateFen.Properties.Resources.ResourceManager.GetObject(this.Name.ToString() + "_panel_2");

                this.GridRowColor = getcolor(Dttemp.Rows[0]["GridRowColor"].ToString());
                this.GridAltRowColor = getcolor(Dttemp.Rows[0]["GridAlternateRowColor"].ToString());
                this.GridSelRowColor = getcolor(Dttemp.Rows[0]["GridSelectedRowColor"].ToString());
            }
        }
        /// <summary>
        /// Turns column text into a Color. "255,0,0" splits into three parts and becomes red
        /// through FromArgb. Comma text that does not split into exactly three parts, such as
        /// "10,20", yields the fixed colour 248,248,255. Text without a comma is looked up as a
        /// colour name, e.g. "Silver".
        /// </summary>
        private Color getcolor(string RGB)
        {
            if (RGB.Contains(","))
            {
                arr = RGB.Trim().Split(Convert.ToChar(","));
                if (arr.Length == 3)
                {
                    // Each part must parse as an integer from 0 to 255, otherwise Convert.ToInt32
                    // or FromArgb throws and the exception leaves the constructor.
                    return Color.FromArgb(Convert.ToInt32(arr[0].ToString()), Convert.ToInt32(arr[1].ToString()), Convert.ToInt32(arr[2].ToString()));
                }
                else
                {
                    return Color.FromArgb(248, 248, 255);
                }
            }
            else
            {
                return Color.FromName(RGB);
            }
        }
    }
}
