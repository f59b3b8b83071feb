namespace Database_Generator
{
    // SKELETON (issue 3): the page and menu states of MainForm and EditControl, joined
    public enum PageMenuStatus { Welcome, Loading, EditPage, QuickMode }
    public partial class MainForm
    {
        public static class MENUSTATUS
        {
            public const int Default = (int)PageMenuStatus.EditPage;
            public const int Disable = (int)PageMenuStatus.Loading;
            public const int Learn = -1;
            public const int Quick = (int)PageMenuStatus.QuickMode;
        }
        public enum ControlIndex { NewDevice = 0, Quatato = 1, OtherLibrary = 2, MyData = 3, MyDataReload = 4 }
    }
}
