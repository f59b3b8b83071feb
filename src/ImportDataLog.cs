using System;
using System.IO;

namespace Database_Generator
{
    /// <summary>
    /// Collects the C# source lines that the screens' layout dumps (GetInMainUI and the like)
    /// generate for Form_property.cs: each call appends one line to ImportDataLog.cs beside the exe.
    /// </summary>
    public static class ImportDataLog
    {
        private static readonly object fileLock = new object();

        public static void WriteCS(string line)
        {
            string path = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ImportDataLog.cs");
            lock (fileLock)
            {
                File.AppendAllText(path, line + Environment.NewLine);
            }
        }
    }
}
