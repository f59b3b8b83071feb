using System.Collections.Generic;

namespace Database_Generator.DataModel
{
    // SKELETON (issue 3): split into one file per class when filled
    public class MessageModel { public string name { get; set; } }
    public class ScriptModel : MessageModel
    {
        public ScriptModel() { }
        public ScriptModel(ScriptModel copy) => throw null;
        public string content { get; set; }
        public int frequency { get; set; }
        public int triggerMode { get; set; }
        public List<VariableModel> variableList { get; set; }
    }
    public class FeedbackModel : MessageModel { public string message { get; set; } }
    public class VariableModel
    {
        public string id { get; set; }
        public string name { get; set; }
        public string fullName { get; set; }
        public string type { get; set; }
        public string min { get; set; }
        public string max { get; set; }
        public string defaultValue { get; set; }
    }
    public class ParamInfo { public int id { get; set; } public string name { get; set; } }
    public class WebSocketProperties
    {
        public string uriPath { get; set; }
        public string subProtocol { get; set; }
        public string extHeader { get; set; }
        public string extentions { get; set; }
        public string loginCmd { get; set; }
        public int wss { get; set; }
    }
    public class WebSocketCmdModel
    {
        public WebSocketCmdModel() { }
        public WebSocketCmdModel(WebSocketCmdModel copy) => throw null;
        public string cmd { get; set; }
    }
    public class MessageListObject
    {
        public MessageListObject() { }
        public MessageListObject(MessageListObject copy) => throw null;
        public static MessageListObject Create(string json) => throw null;
        public string toJsonString() => throw null;
        public List<FeedbackModel> feedbackList { get; set; }
        public ActionModel actionInfo { get; set; }
    }
    public class SerialCfgModel : CfgModel
    {
        public string duplexMode, flowControl, defaultBaudRate, dataBit, parityBit, stopBit, feedbackTimeout, kaCmd, kaInterval;
        public int checksumType;
    }
    public class IrCfgModel : CfgModel { }
    public class RelayCfgModel : CfgModel { }
}
