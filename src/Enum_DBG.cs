namespace Database_Generator
{
    public class Enum_DBG
    {
        /// <summary>
        /// The update mode's reply codes, sent as dwData by MainForm.sendMsg (which passes 2..6 on;
        /// 1 is the ordinary close message). Program.cs logs the success reply as "mode = 3".
        /// </summary>
        public enum MyEnum
        {
            中断 = 2,
            成功 = 3,
            失败 = 4,
            版本不匹配 = 5,
            成功但库版本相等 = 6
        }
    }

    /// <summary>
    /// Control types as AddToMyDataDao.SetActionIndex numbers them (the action table suffix).
    /// </summary>
    public enum CtlType
    {
        IO = 1,
        RELAY = 2,
        IR = 4,
        UART = 8
    }
}
