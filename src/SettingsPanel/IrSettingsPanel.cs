/*
 * Settings of the IR function. Like the DO and relay functions, its IrCfgModel stores only cfg and
 * Interval, so the user picks the delay interval between two IR commands: shown in seconds, kept
 * in the model as milliseconds text.
 */
using Database_Generator.DataModel;
using Database_Generator.Helper;
using DataBase_Generator;
using System;
using System.Windows.Forms;

namespace Database_Generator.SettingsPanel
{
    public partial class IrSettingsPanel : UserControl
    {
        private IrCfgModel m_irCfg;
        private Language lang = new Language();

        /// <summary>
        /// Raised with true when the user picks an interval that differs from the model.
        /// </summary>
        public event ChangeCfgDelegate notifyCfgChangeEvent;

        public IrSettingsPanel(ref IrCfgModel cfg)
        {
            InitializeComponent();
            DpiScaleUtils.AdjustFontSizeDpi(this);
            m_irCfg = cfg;
            comboInterval.Text = (Convert.ToDouble(m_irCfg.interval) / 1000).ToString("f1");
        }

        private void comboInterval_SelectionChangeCommitted(object sender, EventArgs e)
        {
            string interval = Convert.ToString(Convert.ToDouble(comboInterval.SelectedItem.ToString()) * 1000);
            if (!interval.Equals(m_irCfg.interval))
            {
                notifyCfgChangeEvent(true);
                m_irCfg.interval = interval;
            }
        }

        private void IrSettingsPanel_Load(object sender, EventArgs e)
        {
            labelInterval.Text = lang.GetString(English_Mapping_Table.DELAY_INTERVAL);
            labelIntervalS.Text = lang.GetString(English_Mapping_Table.SECONDS);
        }
    }
}
