using System;
using System.Net;
using System.Net.Security;
using System.Security.Cryptography.X509Certificates;
using Microsoft.Win32.SafeHandles;

namespace Database_Generator
{
    // SKELETON (issue 3): split into one file per class when filled
    public static class ImportDataLog { public static void WriteCS(string line) => throw null; }
    public class IniFiles
    {
        public IniFiles(string path) => throw null;
        public bool ReadBool(string section, string key, bool defaultValue) => throw null;
        public int ReadInteger(string section, string key, int defaultValue) => throw null;
    }
    public static class MiniDump
    {
        public enum Option { WithFullMemory }
        public enum ExceptionInfo { None, Present }
        public static bool Write(System.Runtime.InteropServices.SafeHandle fileHandle, Option options, ExceptionInfo exceptionInfo) => throw null;
    }
    public static class HttpWebResponseUtility
    {
        public static readonly string DefaultUserAgent = "";
        public static bool CheckValidationResult(object sender, X509Certificate certificate, X509Chain chain, SslPolicyErrors errors) => throw null;
        public static string WebResponseGet(HttpWebResponse response) => throw null;
    }
    public static class LuaScriptChecker
    {
        public static int CheckLuaScript(string script) => throw null;
        public static string GetLastParserErrorTextConst() => throw null;
    }
    public class Enum_DBG
    {
        public enum MyEnum { 中断, 成功但库版本相等, 版本不匹配, 失败, 成功 }
    }
    public enum CtlType { RELAY, IO, IR, UART }
    [Serializable]
    public class SerialControlCellModel
    {
        public string action_name, action_cmd, status, return_message, return_message_name_list;
    }
}
