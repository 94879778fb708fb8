namespace DrateFen.Properties {
    using System.Drawing;

    /// <summary>The program's images. Placeholders: every image here is blank.</summary>
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources {
        private static global::System.Resources.ResourceManager resourceMan;

        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (resourceMan == null)
                    resourceMan = new global::System.Resources.ResourceManager("DrateFen.Properties.Resources", typeof(Resources).Assembly);
                return resourceMan;
            }
        }

        internal static Icon Pos {
            get { return (Icon)ResourceManager.GetObject("Pos"); }
        }

        internal static Bitmap Dratefen_Login {
            get { return (Bitmap)ResourceManager.GetObject("Dratefen_Login"); }
        }

        internal static Bitmap Right1 {
            get { return (Bitmap)ResourceManager.GetObject("Right1"); }
        }

        internal static Bitmap btnImgYellow {
            get { return (Bitmap)ResourceManager.GetObject("btnImgYellow"); }
        }

        internal static Bitmap exit1 {
            get { return (Bitmap)ResourceManager.GetObject("exit1"); }
        }

        internal static Bitmap grp_fourth {
            get { return (Bitmap)ResourceManager.GetObject("grp_fourth"); }
        }

        internal static Bitmap left1 {
            get { return (Bitmap)ResourceManager.GetObject("left1"); }
        }

        internal static Bitmap main_icon_background1 {
            get { return (Bitmap)ResourceManager.GetObject("main_icon_background1"); }
        }

        internal static Bitmap noImage {
            get { return (Bitmap)ResourceManager.GetObject("noImage"); }
        }

        internal static Bitmap noSign {
            get { return (Bitmap)ResourceManager.GetObject("noSign"); }
        }

        internal static Bitmap selnora {
            get { return (Bitmap)ResourceManager.GetObject("selnora"); }
        }

        internal static Bitmap silver_big_button {
            get { return (Bitmap)ResourceManager.GetObject("silver_big_button"); }
        }

        internal static Bitmap silver_leftarrow {
            get { return (Bitmap)ResourceManager.GetObject("silver_leftarrow"); }
        }

        internal static Bitmap silver_menubg {
            get { return (Bitmap)ResourceManager.GetObject("silver_menubg"); }
        }

        internal static Bitmap silver_rightarrow {
            get { return (Bitmap)ResourceManager.GetObject("silver_rightarrow"); }
        }

        internal static Bitmap silver_small_button {
            get { return (Bitmap)ResourceManager.GetObject("silver_small_button"); }
        }

        internal static Bitmap silver_status {
            get { return (Bitmap)ResourceManager.GetObject("silver_status"); }
        }

        internal static Bitmap silver_left_nav_active {
            get { return (Bitmap)ResourceManager.GetObject("silver_left_nav_active"); }
        }

        internal static Bitmap silver_searchicon {
            get { return (Bitmap)ResourceManager.GetObject("silver_searchicon"); }
        }

        internal static Bitmap silver_panel_1 {
            get { return (Bitmap)ResourceManager.GetObject("silver_panel_1"); }
        }

        internal static Bitmap silver_panel_m {
            get { return (Bitmap)ResourceManager.GetObject("silver_panel_m"); }
        }

        internal static Bitmap silver_panel_2 {
            get { return (Bitmap)ResourceManager.GetObject("silver_panel_2"); }
        }

        internal static Bitmap EsignBox {
            get { return (Bitmap)ResourceManager.GetObject("EsignBox"); }
        }

        internal static Bitmap next_clear {
            get { return (Bitmap)ResourceManager.GetObject("next_clear"); }
        }

        internal static Bitmap HippaCheckBox {
            get { return (Bitmap)ResourceManager.GetObject("HippaCheckBox"); }
        }

        internal static Bitmap ok112 {
            get { return (Bitmap)ResourceManager.GetObject("ok112"); }
        }
    }
}
