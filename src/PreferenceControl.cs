using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Database_Generator.DataModel;

namespace Database_Generator
{
    // SKELETON: declarations only, to be filled in
    public partial class PreferenceControl : UserControl
    {
        public delegate void SetLanguage();
        public event SetLanguage SetLanguageEvent;
        public void LoadPreference() => throw null;
        public void TranslateUI() => throw null;
    }
}
