/*
 * Holds the fixed strings for an IR learning workflow: CGI endpoint paths for each transport, the
 * reply strings expected back from each of them, and the command and acknowledgement strings for
 * the learning steps. It has no methods, so it only supplies values for other code to send or
 * compare against. Most replies follow a code;result=nn; pattern, with 00 named as success. Every
 * member is a public static field and is not readonly, so one copy is shared across the program
 * and any code can reassign it.
 */
using System;

namespace Database_Generator
{
    public class IRLearningHelper
    {
        /// <summary>
        /// The constructor is empty, and every member is static, so an instance carries no state
        /// and the fields can be read without creating one.
        /// </summary>
        public IRLearningHelper()
        {
        }

        #region IR API

        /// <summary>
        /// Each path starts at /cgi/ and holds no scheme or host, so a device address has to be put
        /// in front of it before it can serve as a full URL.
        /// </summary>
        public static string protocalWeb = "/cgi/ir.cgi";
        public static string protocalSerial = "/cgi/serial.cgi";
        public static string protocalTelnet = "/cgi/telnet.cgi";
        public static string protocalPjlink = "/cgi/pjlink.cgi";
        public static string protocalTcp = "/cgi/tcpcmd.cgi";
        public static string protocolUdp = "/cgi/udpcmd.cgi";
        public static string protocalHttp = "/cgi/httpcmd.cgi";
        public static string protocolWebSocket = "/cgi/wsclient.cgi";

        /// <summary>
        /// The PJLink replies share the A23 code. Only 00 is named as success, so 01 to 04 are the
        /// non-success variants.
        /// </summary>
        public static string pjlinkResponseSuccess = "A23;result=00;";
        public static string pjlinkResponse01 = "A23;result=01;";
        public static string pjlinkResponse02 = "A23;result=02;";
        public static string pjlinkResponse03 = "A23;result=03;";
        public static string pjlinkResponse04 = "A23;result=04;";

        /// <summary>
        /// Unlike the other groups, the telnet strings have no leading code. Each one is only the
        /// tail of a reply, not a whole reply.
        /// </summary>
        public static string telnetResponseSuccess = ";result=00;";
        public static string telnetResponse01 = ";result=01;";
        public static string telnetResponse02 = ";result=02;";
        public static string telnetResponse03 = ";result=03;";
        public static string telnetResponse04 = ";result=04;";
        public static string telnetResponse05 = ";result=05;";
        public static string telnetResponse06 = ";result=06;";

        /// <summary>
        /// tcpResponse and resultToken are fragments rather than whole replies. A full reply such
        /// as "A29;result=03;" contains both the bare A29 code and the result= key.
        /// </summary>
        public static string tcpResponse = "A29";
        public static string resultToken = "result=";
        public static string tcpResponseSuccess = "A29;result=00;";
        public static string tcpResponse01 = "A29;result=01;";
        public static string tcpResponse02 = "A29;result=02;";
        public static string tcpResponse03 = "A29;result=03;";
        public static string tcpResponse04 = "A29;result=04;";
        public static string tcpResponse05 = "A29;result=05;";
        public static string tcpResponse06 = "A29;result=06;";

        public static string udpResponseSuccess = "A32;result=00;";
        public static string udpResponse01 = "A32;result=01;";
        public static string udpResponse02 = "A32;result=02;";
        public static string udpResponse03 = "A32;result=03;";
        public static string udpResponse04 = "A32;result=04;";
        public static string udpResponse05 = "A32;result=05;";
        public static string udpResponse06 = "A32;result=06;";
        public static string udpResponse07 = "A32;result=07;";

        /// <summary>
        /// The HTTP group runs up to code 14. Every code is written with two digits, so for example
        /// "A36;result=01;" and "A36;result=10;" differ by more than one character.
        /// </summary>
        public static string httpResponseSuccess = "A36;result=00;";
        public static string httpResponse01 = "A36;result=01;";
        public static string httpResponse02 = "A36;result=02;";
        public static string httpResponse03 = "A36;result=03;";
        public static string httpResponse04 = "A36;result=04;";
        public static string httpResponse05 = "A36;result=05;";
        public static string httpResponse06 = "A36;result=06;";
        public static string httpResponse07 = "A36;result=07;";
        public static string httpResponse08 = "A36;result=08;";
        public static string httpResponse09 = "A36;result=09;";
        public static string httpResponse10 = "A36;result=10;";
        public static string httpResponse11 = "A36;result=11;";
        public static string httpResponse12 = "A36;result=12;";
        public static string httpResponse13 = "A36;result=13;";
        public static string httpResponse14 = "A36;result=14;";

        public static string serialResponseSuccess = "A15;result=00;";
        public static string serialResponse01 = "A15;result=01;";
        public static string serialResponse02 = "A15;result=02;";
        public static string serialResponse03 = "A15;result=03;";

        public static string responseSuccess = "A7;result=00;";
        public static string responseFail = "A7;result=01;";
        public static string responseTimeOut = "A7;result=02;";
        public static string responseUnrecognized = "A7;result=03;";
        public static string responseNullRawData = "A7;result=04;";
        /// <summary>
        /// The device scan request path is paired with its expected success reply, which uses code
        /// A1.
        /// </summary>
        public static string Scan_VK2100_Request = "/cgi/getinfo.cgi";
        public static string Scan_VK2100_Success = "A1;result=00;";
        /// <summary>
        /// failed carries no leading code, so it appears inside every group's 01 reply, for example
        /// tcpResponse01 and udpResponse01. requestTimeout is a plain word and does not follow the
        /// code;result= pattern.
        /// </summary>
        public static string failed = "result=01;";
        public static string requestTimeout = "timeout";
        public static string featureResponseSuccess = "A30;result=00;";

        /// <summary>
        /// The A43 group uses the same layout as the TCP group: a bare code, then the full replies
        /// for result 00 through 05.
        /// </summary>
        public static string wssResponse = "A43";
        public static string wssResponseSuccess = "A43;result=00;";
        public static string wssResponse01 = "A43;result=01;";
        public static string wssResponse02 = "A43;result=02;";
        public static string wssResponse03 = "A43;result=03;";
        public static string wssResponse04 = "A43;result=04;";
        public static string wssResponse05 = "A43;result=05;";

        #endregion

        #region command and response
        //learning steps
        public static string INTO_LEARNING_CMD = "B005000101";
        /// <summary>
        /// The commands are written as unbroken hex digits, while the acknowledgements below are
        /// hex pairs separated by spaces. A command and its acknowledgement therefore differ in
        /// format.
        /// </summary>
        public static string LEARNING_DATA_CMD = "B00900060000FFFF04";
        public static string EXIT_LEARNING_CMD = "B005000404";

        public static string INTO_LEARNING_SUCCESS = "B0 05 00 81 81";
        public static string LEARNING_DATA_SUCCESS = "B0 05 00 26 26";
        public static string EXIT_LEARNING_SUCCESS = "B0 05 00 84 84";

        /// <summary>
        /// The shooting acknowledgement has no matching command string in this class.
        /// </summary>
        public static string SHOOTING_DATA_SUCCESS = "B0 05 00 86 86";

        //fail ack
        public static string ACK_FAIL = "B0 05 00 92 92";
        #endregion

        #region FW Version
        /// <summary>
        /// The firmware version page is a fixed reference and is not built from any data reported
        /// by the device.
        /// </summary>
        public static string FWVersionLink = "http://www.vendor.example/global/en/products/professional-audiovideo/control-system/vk2100/#.WIHXk7Fh2V4";
        #endregion
    }
}
