/*
 * Settings of the DO and the relay function (and, through IrSettingsPanel, of the IR function).
 * Their CfgModel stores cfg and Interval
 * ("cfg=..,Interval=.."), and the only value the user picks is the delay interval between two
 * commands: shown in seconds, kept in the model as milliseconds text, as in SerialAdvanced.
 */
using Database_Generator.DataModel;
using Database_Generator.Helper;
using DataBase_Generator;
using System;
using System.Windows.Forms;

namespace Database_Generator.SettingsPanel
{
    public partial class SimpleSettingsPanel : UserControl
    {
        private CfgModel m_cfg;
        private Language lang = new Language();

        /// <summary>
        /// Raised with true when the user picks an interval that differs from the model.
        /// </summary>
        public event ChangeCfgDelegate notifyCfgChangeEvent;

        public SimpleSettingsPanel(ref CfgModel cfg) : this(cfg)
        {
        }

        protected SimpleSettingsPanel(CfgModel cfg)
        {
            InitializeComponent();
            DpiScaleUtils.AdjustFontSizeDpi(this);
            m_cfg = cfg;
            // "500" shows as "0.5"; a value not in the list leaves the combo without a selection.
            comboInterval.Text = (Convert.ToDouble(m_cfg.interval) / 1000).ToString("f1");
        }

        private void comboInterval_SelectionChangeCommitted(object sender, EventArgs e)
        {
            string interval = Convert.ToString(Convert.ToDouble(comboInterval.SelectedItem.ToString()) * 1000);
            if (!interval.Equals(m_cfg.interval))
            {
                notifyCfgChangeEvent(true);
                m_cfg.interval = interval;
            }
        }

        private void SimpleSettingsPanel_Load(object sender, EventArgs e)
        {
            labelInterval.Text = lang.GetString(English_Mapping_Table.DELAY_INTERVAL);
            labelIntervalS.Text = lang.GetString(English_Mapping_Table.SECONDS);
        }
    }
}
