namespace Database_Generator
{
    /// <summary>
    /// The page states of MainForm.SetPageMenu. EditControl reports the same states as
    /// MainForm.MENUSTATUS through its menuStatusEvent, which MainForm subscribes with SetPageMenu,
    /// so each MENUSTATUS value is the PageMenuStatus it stands for: Default is the edit page's
    /// menu, Quick the quick-learning page's, and Disable (an overlay question) and Learn (quick
    /// learning running) switch the menu bar off.
    /// </summary>
    public enum PageMenuStatus { Welcome, Loading, EditPage, QuickMode }

    public partial class MainForm
    {
        public static class MENUSTATUS
        {
            public const int Default = (int)PageMenuStatus.EditPage;
            public const int Disable = (int)PageMenuStatus.Welcome;
            public const int Learn = (int)PageMenuStatus.Loading;
            public const int Quick = (int)PageMenuStatus.QuickMode;
        }

        /// <summary>The pages of MainForm.ShowControl.</summary>
        public enum ControlIndex { NewDevice = 0, Quatato = 1, OtherLibrary = 2, MyData = 3, MyDataReload = 4 }
    }
}
