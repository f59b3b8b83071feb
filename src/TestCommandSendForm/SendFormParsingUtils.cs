using System.Collections.Generic;

namespace Database_Generator.TestCommandSendForm
{
    // SKELETON (issue 3)
    public class SendFormParsingUtils
    {
        public List<string> GetDropMenuRange(string token, string encodeMode, ref List<string> displayKeys, bool flag) => throw null;
        public int GetDropdownOptionCnt(string token, string encodeMode) => throw null;
    }
    public static class CommandType { public const int Feedback = 0; }
}
