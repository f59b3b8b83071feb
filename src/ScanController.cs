using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Database_Generator.DataModel;

namespace Database_Generator
{
    // SKELETON: declarations only, to be filled in
    public partial class ScanController : Form
    {
        public enum ScanControllerMode { ShowTestInfo, OnlyShowIP }
        public enum ShowPortMode { RS232, RS485, IR, IRSELECT, TELNET, PJLINK, ONVIF, HTTP, TCP, UDP, WEBSOCKET }
        public ScanControllerMode ShowMode { set => throw null; }
        public ShowPortMode PortMode { set => throw null; }
    }
}
