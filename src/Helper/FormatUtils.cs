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
            string spaced = string.Empty;
            if (mode == "HEX")
            {
                int digitCount = 0;
                Cmd = Cmd.Replace(" ", "");
                for (int i = 0; i < Cmd.Length; i++)
                {
                    string digit = Cmd.Substring(i, 1);
                    digitCount++;
                    if (digitCount != 0 && digitCount % 2 == 0)
                    {
                        spaced = spaced + digit + " ";
                        digitCount = 0;
                    }
                    else
                    {
                        spaced += digit;
                    }
                }
                // The guard keeps Substring from running on an empty result, as when Cmd held only
                // spaces.
                if (!string.IsNullOrEmpty(spaced))
                {
                    string lastChar = string.Empty;
                    lastChar = spaced.Substring(spaced.Length - 1, 1);
                    if (lastChar == " ")
                    {
                        spaced = spaced.Substring(0, spaced.Length - 1);
                    }
                }
            }
            else
            {
                spaced = Cmd;
            }
            return spaced;
        }

        public static string TimeConversion(string text, bool IsMS)
        {
            if (text.Equals(string.Empty))
            {
                text = "0";
            }
            string result = string.Empty;
            double value;
            if (IsMS)
            {
                value = Convert.ToDouble(text) / 1000.0;
                result = Convert.ToString(value);
            }
            else
            {
                text = Convert.ToString(Math.Truncate(Convert.ToDouble(text) * 10.0) / 10.0);
                value = Convert.ToDouble(text) * 1000.0;
                result = Convert.ToString(value);
            }
            return result;
        }

        public static bool IsCmdValid(string text, string mode)
        {
            string errorMsg = "";
            if (!FormatUtils.IsCmdValid(text, mode, ref errorMsg))
            {
                GlobalHelper.ShowWarning(errorMsg, FormStartPosition.CenterScreen);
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
            bool result;
            if (string.IsNullOrEmpty(text))
            {
                result = false;
            }
            else
            {
                List<int> list = GlobalHelper.FindPos(text, '.');
                if (list.Count != 0)
                {
                    int dotPos = text.IndexOf('.');
                    string integerPart = text.Substring(0, dotPos);
                    string fractionPart = text.Substring(dotPos + 1, text.Length - 1 - dotPos);
                    if (string.IsNullOrEmpty(integerPart) || string.IsNullOrEmpty(fractionPart))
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
