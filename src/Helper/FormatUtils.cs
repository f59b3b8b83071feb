/*
 * Formats and checks command text typed as hex, and converts times between milliseconds and
 * seconds, all as static string helpers. CmdSpace and both IsCmdValid overloads act only in "HEX"
 * mode. The two-argument IsCmdValid runs the three-argument one and hands any message to
 * GlobalHelper.ShowWarning, centered on screen. IsDayValid checks where a decimal point sits.
 */
using DataBase_Generator;
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace Database_Generator.Helper
{
    public static class FormatUtils
    {
        /// <summary>
        /// Strips all spaces, then appends a space after every second character and drops the
        /// trailing one, so "0A1B2" becomes "0A 1B 2" and "0A1B" becomes "0A 1B"; an odd last digit
        /// stays unpaired.
        /// </summary>
        public static string CmdSpace(string Cmd, string mode)
        {
            string text = string.Empty;
            if (mode == "HEX")
            {
                int num = 0;
                Cmd = Cmd.Replace(" ", "");
                for (int i = 0; i < Cmd.Length; i++)
                {
                    string text2 = Cmd.Substring(i, 1);
                    num++;
                    if (num != 0 && num % 2 == 0)
                    {
                        text = text + text2 + " ";
                        num = 0;
                    }
                    else
                    {
                        text += text2;
                    }
                }
                // The guard keeps Substring from running on an empty result, as when Cmd held only
                // spaces.
                if (!string.IsNullOrEmpty(text))
                {
                    string text3 = string.Empty;
                    text3 = text.Substring(text.Length - 1, 1);
                    if (text3 == " ")
                    {
                        text = text.Substring(0, text.Length - 1);
                    }
                }
            }
            else
            {
                text = Cmd;
            }
            return text;
        }

        public static string TimeConversion(string text, bool IsMS)
        {
            if (text.Equals(string.Empty))
            {
                text = "0";
            }
            string text2 = string.Empty;
            bool isMS = IsMS;
            double num;
            if (isMS)
            {
                num = Convert.ToDouble(text) / 1000.0;
                text2 = Convert.ToString(num);
            }
            else
            {
                text = Convert.ToString(Math.Truncate(Convert.ToDouble(text) * 10.0) / 10.0);
                num = Convert.ToDouble(text) * 1000.0;
                text2 = Convert.ToString(num);
            }
            return text2;
        }

        public static bool IsCmdValid(string text, string mode)
        {
            string text2 = "";
            if (!FormatUtils.IsCmdValid(text, mode, ref text2))
            {
                GlobalHelper.ShowWarning(text2, FormStartPosition.CenterScreen);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Modes other than "HEX" return true without setting errorMsg. Spaces are ignored, the
        /// digit count must be even, and each character must be 0-9, A-F or a-f. The length check
        /// runs first, so "ABC" reports the odd-length message. An empty or all-space string
        /// passes.
        /// </summary>
        public static bool IsCmdValid(string text, string mode, ref string errorMsg)
        {
            if (mode == "HEX")
            {
                text = text.Replace(" ", "");
                if (text.Length % 2 != 0)
                {
                    Language language = new Language();
                    errorMsg = language.GetString(DataBase_Generator.English_Mapping_Table.INVALID_STRING_6);
                    return false;
                }
                string pattern = "^[0-9A-Fa-f]*$";
                foreach (char c in text)
                {
                    Match match = Regex.Match(c.ToString(), pattern);
                    if (!match.Success)
                    {
                        Language language2 = new Language();
                        errorMsg = language2.GetString(DataBase_Generator.English_Mapping_Table.HEX_FORMAT_WARNING_2);
                        return false;
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Rejects null or empty text. When a '.' is present, splits at the first one and requires
        /// text on both sides: "1.5" and "1.2.3" pass, while ".5" and "1." fail. Text without a
        /// point is accepted with no numeric check.
        /// </summary>
        public static bool IsDayValid(string text)
        {
            bool flag = string.IsNullOrEmpty(text);
            bool result;
            if (flag)
            {
                result = false;
            }
            else
            {
                List<int> list = GlobalHelper.FindPos(text, '.');
                if (list.Count != 0)
                {
                    int num = text.IndexOf('.');
                    string text2 = text.Substring(0, num);
                    string text3 = text.Substring(num + 1, text.Length - 1 - num);
                    if (string.IsNullOrEmpty(text2) || string.IsNullOrEmpty(text3))
                    {
                        return false;
                    }
                }
                result = true;
            }
            return result;
        }
    }
}
