/*
 * Declares a parameterless callback for adding a row, and an enum that names three tab kinds
 * numbered 0 to 2.
 */
using System.Windows.Forms;
using Database_Generator.DataModel;
using NLog;
using Database_Generator.EditMessages;
using Database_Generator.SettingsPanel;
using Newtonsoft.Json;

namespace Database_Generator.EditMessages
{
    public delegate void TabAddNewRowDelegate();
    public enum TabType
    {
        FEEDBACK_TAB = 0,
        SCRIPT_TAB = 1,
        LISTEN_TAB = 2
    }
}
