/*
 * Holds the inputs for encrypting one file: a source path, a destination path, a key string, its
 * length and an algorithm number.
 */
using System.Windows.Forms;
using Database_Generator.DataModel;
using Database_Generator.Helper;
using NLog;
using Database_Generator.EditMessages;
using Newtonsoft.Json;
using System.Management;
using Newtonsoft.Json.Linq;
using Database_Generator.SettingsPanel;


namespace Database_Generator
{
    public struct EncryptFileInfoTyp
    {
        public string plainFilePath;
        public string cipherFilePath;
        public string pKeyBuf;
        public int keyLen;
        public int algo;
    }
}
