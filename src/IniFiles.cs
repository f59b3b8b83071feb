/*
 * Reads and writes INI settings by loading the whole file into a list of lines on each call. A key
 * is found through FindSection, then by a scan that stops at the next section header, and a write
 * puts the whole list back. The typed readers parse the text that ReadString returns, and the
 * typed writers format their value and call WriteString. Only the path is kept between calls, so
 * separate instances on the same file see each other's writes.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace Database_Generator
{
    /// <summary>
    /// A managed reader and writer of INI files ("[Section]" lines, then "Key=Value" lines; ';' and
    /// '#' start comments). Section and key names compare without case, as on Windows. Every call
    /// reads the file afresh; a missing file, section or key gives the default.
    /// </summary>
    public class IniFiles
    {
        private readonly string fileName;

        public IniFiles(string path)
        {
            fileName = path;
        }

        public string ReadString(string section, string key, string defaultValue)
        {
            List<string> lines = ReadLines();
            int index = FindKey(lines, section, key);
            if (index < 0)
            {
                return defaultValue;
            }
            string line = lines[index];
            // The value is everything after the first '=', trimmed: "Port = 8080" gives "8080",
            // and any later '=' stays in the value.
            return line.Substring(line.IndexOf('=') + 1).Trim();
        }

        public int ReadInteger(string section, string key, int defaultValue)
        {
            int value;
            // Null is passed as the inner default, so a missing key makes TryParse fail and the
            // caller's default comes back, just as for a non-number such as "abc".
            return int.TryParse(ReadString(section, key, null), out value) ? value : defaultValue;
        }

        public bool ReadBool(string section, string key, bool defaultValue)
        {
            string text = ReadString(section, key, null);
            bool value;
            // bool.TryParse accepts "True" or "false" in any case; otherwise an integer is tried,
            // so "0" is false, "1" or "-3" is true, and any other text gives the default.
            if (bool.TryParse(text, out value))
            {
                return value;
            }
            int number;
            if (int.TryParse(text, out number))
            {
                return number != 0;
            }
            return defaultValue;
        }

        public void WriteString(string section, string key, string value)
        {
            List<string> lines = ReadLines();
            string entry = key + "=" + value;
            int index = FindKey(lines, section, key);
            if (index >= 0)
            {
                // The key keeps the spelling it has in the file.
                lines[index] = lines[index].Substring(0, lines[index].IndexOf('=')).Trim() + "=" + value;
            }
            else
            {
                int start = FindSection(lines, section);
                if (start < 0)
                {
                    // For a section not yet in the file, its header and the key are appended at
                    // the end of the file.
                    lines.Add("[" + section + "]");
                    lines.Add(entry);
                }
                else
                {
                    // After the section's last non-blank line.
                    int insertAt = start + 1;
                    // Only lines up to the next header belong to the section. insertAt follows one
                    // past the last non-blank line, so blank lines that separate sections stay
                    // below the new entry: a header at 3, a key at 4, a blank at 5 and a header at
                    // 6 give insertAt 5.
                    for (int i = start + 1; i < lines.Count && !IsSectionLine(lines[i]); i++)
                    {
                        if (lines[i].Trim().Length > 0)
                        {
                            insertAt = i + 1;
                        }
                    }
                    lines.Insert(insertAt, entry);
                }
            }
            // The whole file is rewritten, and it is created on the first write if it is missing.
            File.WriteAllLines(fileName, lines);
        }

        public void WriteInteger(string section, string key, int value)
        {
            WriteString(section, key, value.ToString());
        }

        public void WriteBool(string section, string key, bool value)
        {
            WriteString(section, key, value.ToString());
        }

        private List<string> ReadLines()
        {
            // A missing file reads as an empty list, so every read returns its default.
            return File.Exists(fileName) ? new List<string>(File.ReadAllLines(fileName)) : new List<string>();
        }

        private static bool IsSectionLine(string line)
        {
            string text = line.Trim();
            return text.StartsWith("[") && text.EndsWith("]");
        }

        private static int FindSection(List<string> lines, string section)
        {
            for (int i = 0; i < lines.Count; i++)
            {
                string text = lines[i].Trim();
                // The brackets are cut off and the inner name trimmed, so "[ Show ]" matches
                // "SHOW".
                if (IsSectionLine(text) && string.Equals(text.Substring(1, text.Length - 2).Trim(), section, StringComparison.OrdinalIgnoreCase))
                {
                    return i;
                }
            }
            return -1;
        }

        private static int FindKey(List<string> lines, string section, string key)
        {
            int start = FindSection(lines, section);
            if (start < 0)
            {
                return -1;
            }
            // If a key appears twice in a section, the first match is the one read and rewritten.
            for (int i = start + 1; i < lines.Count && !IsSectionLine(lines[i]); i++)
            {
                string text = lines[i].TrimStart();
                int pos = text.IndexOf('=');
                // pos > 0 rejects lines that begin with '='. Lines starting with ';' or '#' are
                // skipped even when they contain '='.
                if (pos > 0 && !text.StartsWith(";") && !text.StartsWith("#")
                    && string.Equals(text.Substring(0, pos).Trim(), key, StringComparison.OrdinalIgnoreCase))
                {
                    return i;
                }
            }
            return -1;
        }
    }
}
