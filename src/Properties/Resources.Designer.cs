namespace Database_Generator.Properties
{
    // SKELETON (issue 5): replaced by the class generated from Resources.resx
    internal class Resources
    {
        internal static string ModelCategory => throw null;
        internal static System.Drawing.Bitmap Alert => throw null;
        internal static System.Drawing.Bitmap btn_DBG_Black_hide => throw null;
        internal static System.Drawing.Bitmap btn_DBG_Black_show => throw null;
        internal static System.Drawing.Bitmap btnASCIIActive => throw null;
        internal static System.Drawing.Bitmap btnASCIIDefault => throw null;
        internal static System.Drawing.Bitmap btnHexActive => throw null;
        internal static System.Drawing.Bitmap btnHexDefault => throw null;
        internal static System.Drawing.Bitmap buttonAddTextfield => throw null;
        internal static System.Drawing.Bitmap Check => throw null;
        internal static System.Drawing.Bitmap command => throw null;
        internal static System.Drawing.Bitmap Copy_Information_disable => throw null;
        internal static System.Drawing.Bitmap Copy_Information_normal => throw null;
        internal static System.Drawing.Bitmap dropmenu => throw null;
        internal static System.Drawing.Bitmap duplicate_string => throw null;
        internal static System.Drawing.Bitmap errorImage => throw null;
        internal static System.Drawing.Bitmap Help_2020 => throw null;
        internal static System.Drawing.Bitmap Help_2020_hover => throw null;
        internal static System.Drawing.Bitmap icon_2 => throw null;
        internal static System.Drawing.Bitmap icon_add => throw null;
        internal static System.Drawing.Bitmap icon_database => throw null;
        internal static System.Drawing.Bitmap icon_duplicate => throw null;
        internal static System.Drawing.Bitmap icon_other_database => throw null;
        internal static System.Drawing.Bitmap indicator_down => throw null;
        internal static System.Drawing.Bitmap indicator_down1 => throw null;
        internal static System.Drawing.Bitmap indicator_up => throw null;
        internal static System.Drawing.Bitmap indicator_up1 => throw null;
        internal static System.Drawing.Bitmap libraryClosePaneNormal => throw null;
        internal static System.Drawing.Bitmap More_normal => throw null;
        internal static System.Drawing.Bitmap next_disable => throw null;
        internal static System.Drawing.Bitmap next_normal => throw null;
        internal static System.Drawing.Bitmap no_response => throw null;
        internal static System.Drawing.Bitmap Paste_Information_normal => throw null;
        internal static System.Drawing.Bitmap Rectangle_8 => throw null;
        internal static System.Drawing.Bitmap Snyc_All_disable => throw null;
        internal static System.Drawing.Bitmap Snyc_All_normal => throw null;
        internal static System.Drawing.Bitmap splash => throw null;
        internal static System.Drawing.Bitmap Step_1 => throw null;
        internal static System.Drawing.Bitmap Step_2 => throw null;
        internal static System.Drawing.Bitmap tab_active => throw null;
        internal static System.Drawing.Bitmap tab_disable => throw null;
        internal static System.Drawing.Bitmap tab_focus => throw null;
        internal static System.Drawing.Bitmap u235_line => throw null;
        internal static System.Drawing.Bitmap u51_normal => throw null;
        internal static System.Drawing.Bitmap u55_normal => throw null;
    }
}
