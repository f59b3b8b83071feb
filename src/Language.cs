/*
 * Translates text keys through one table shared by all instances. The first GetString loads the
 * table through ChangeLang, and later calls only look keys up, giving back the key itself when it
 * is absent. A new value in _Language takes effect only when ChangeLang runs again.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace Database_Generator
{
    /// <summary>
    /// The program's texts. Every caller passes a key of DataBase_Generator.English_Mapping_Table;
    /// ChangeLang loads "Languages\&lt;language&gt;.txt" beside the exe (one "key=text" a line) for
    /// the language in _Language, and English where that file is absent.
    /// </summary>
    public class Language
    {
        public static string _Language = "English";

        private static Dictionary<string, string> texts = new Dictionary<string, string>();
        private static bool loaded = false;

        public void ChangeLang()
        {
            string folder = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Languages");
            string file = Path.Combine(folder, _Language + ".txt");
            if (!File.Exists(file))
            {
                file = Path.Combine(folder, "English.txt");
            }
            Dictionary<string, string> table = new Dictionary<string, string>();
            if (File.Exists(file))
            {
                foreach (string line in File.ReadAllLines(file, Encoding.UTF8))
                {
                    int pos = line.IndexOf('=');
                    if (pos > 0)
                    {
                        // The key is trimmed but the text is not, and a literal "\n" in the file
                        // becomes a line break. For a repeated key the last line wins, and lines
                        // without '=' or starting with '=' are skipped.
                        table[line.Substring(0, pos).Trim()] = line.Substring(pos + 1).Replace("\\n", Environment.NewLine);
                    }
                }
            }
            // The table is built first and then swapped in whole. If neither file exists, the
            // table is empty and every key translates to itself.
            texts = table;
            loaded = true;
        }

        public string GetString(string key)
        {
            if (!loaded)
            {
                ChangeLang();
            }
            string text;
            if (key != null && texts.TryGetValue(key, out text))
            {
                return text;
            }
            // A null key returns null.
            return key;
        }

        public string TranslateMessage(string text)
        {
            return GetString(text);
        }
    }
}
