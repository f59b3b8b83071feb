using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;

namespace Database_Generator.TestCommandSendForm
{
    /// <summary>
    /// Reads the "[...]" token of a command that the test dialog shows as a drop-down list. Its items
    /// are separated by commas outside double quotes, and each item is one of:
    ///   "key"=value  the drop-down entry "key" sends value (key and value may be quoted or not);
    ///   min-max      a range. HEX: hex numbers, e.g. 0A-1F gives 0A, 0B, ... 1F. ASCII: numbers in
    ///                the width of the shorter bound (001-100 gives 001 ... 100; -5-5 gives -5 ... 5),
    ///                with the lower bound's decimal places as step (0.5-2.5 gives 0.5, 0.6 ... 2.5),
    ///                or single letters (A-E);
    ///   "value" or value  one entry, shown and sent as written.
    /// A range that does not read as one (bounds not numbers, lower above upper) is one entry as
    /// written. In HEX mode the spaces that the grid puts between bytes are dropped first.
    /// </summary>
    public class SendFormParsingUtils
    {
        /// <summary>
        /// Returns the send values of the first "[...]" token in token and puts the matching display
        /// keys, in the same order, into displayKeys (a new list when it is null). The surrounding
        /// quotes of keys and values are removed unless bKeepQuote. A token without a closed "[...]"
        /// gives no values.
        /// </summary>
        public List<string> GetDropMenuRange(string token, string encodeMode, ref List<string> displayKeys, bool bKeepQuote)
        {
            if (displayKeys == null)
            {
                displayKeys = new List<string>();
            }
            else
            {
                displayKeys.Clear();
            }
            List<string> values = new List<string>();
            List<string> items = GetItems(token, encodeMode);
            if (items == null)
            {
                return values;
            }

            foreach (string item in items)
            {
                long count;
                Func<long, string> valueAt;
                int eqIdx = IndexOutsideQuotes(item, '=');
                if (eqIdx >= 0)
                {
                    displayKeys.Add(Unquote(item.Substring(0, eqIdx), bKeepQuote));
                    values.Add(Unquote(item.Substring(eqIdx + 1), bKeepQuote));
                }
                else if (TryGetRange(item, encodeMode, out count, out valueAt))
                {
                    for (long i = 0; i < count; i++)
                    {
                        string value = valueAt(i);
                        values.Add(value);
                        displayKeys.Add(value);
                    }
                }
                else
                {
                    string value = Unquote(item, bKeepQuote);
                    values.Add(value);
                    displayKeys.Add(value);
                }
            }
            return values;
        }

        /// <summary>
        /// Number of entries GetDropMenuRange would return, counted without expanding the ranges, so
        /// that a caller can refuse a list that is too long. 0 for a token without a closed "[...]".
        /// </summary>
        public int GetDropdownOptionCnt(string token, string encodeMode)
        {
            List<string> items = GetItems(token, encodeMode);
            if (items == null)
            {
                return 0;
            }

            long total = 0;
            foreach (string item in items)
            {
                long count;
                Func<long, string> valueAt;
                if (IndexOutsideQuotes(item, '=') < 0 && TryGetRange(item, encodeMode, out count, out valueAt))
                {
                    total += count;
                }
                else
                {
                    total++;
                }
            }
            return (int)Math.Min(total, int.MaxValue);
        }

        /// <summary>
        /// The items between the first '[' and the next ']' outside quotes, or null without them.
        /// </summary>
        private List<string> GetItems(string token, string encodeMode)
        {
            if (encodeMode == "HEX")
            {
                token = token.Replace(" ", "");
            }
            int start = token.IndexOf('[');
            if (start < 0)
            {
                return null;
            }

            List<string> items = new List<string>();
            StringBuilder item = new StringBuilder();
            bool inQuote = false;
            for (int i = start + 1; i < token.Length; i++)
            {
                char c = token[i];
                if (c == '"')
                {
                    inQuote = !inQuote;
                }
                else if (!inQuote && c == ']')
                {
                    items.Add(item.ToString());
                    return items;
                }
                else if (!inQuote && c == ',')
                {
                    items.Add(item.ToString());
                    item.Clear();
                    continue;
                }
                item.Append(c);
            }
            return null;
        }

        private int IndexOutsideQuotes(string text, char ch)
        {
            bool inQuote = false;
            for (int i = 0; i < text.Length; i++)
            {
                if (text[i] == '"')
                {
                    inQuote = !inQuote;
                }
                else if (!inQuote && text[i] == ch)
                {
                    return i;
                }
            }
            return -1;
        }

        private string Unquote(string text, bool bKeepQuote)
        {
            if (!bKeepQuote && text.Length >= 2 && text[0] == '"' && text[text.Length - 1] == '"')
            {
                return text.Substring(1, text.Length - 2);
            }
            return text;
        }

        /// <summary>
        /// Reads "min-max" as a range; a '-' at the start is the lower bound's sign.
        /// </summary>
        private bool TryGetRange(string item, string encodeMode, out long count, out Func<long, string> valueAt)
        {
            count = 0;
            valueAt = null;
            if (item.Contains("\""))
            {
                return false;
            }
            int offset = item.IndexOf('-');
            if (offset == 0)
            {
                offset = item.IndexOf('-', 1);
            }
            if (offset <= 0)
            {
                return false;
            }
            string lower = item.Substring(0, offset);
            string upper = item.Substring(offset + 1);

            if (encodeMode == "HEX")
            {
                int from, to;
                if (!int.TryParse(lower, NumberStyles.AllowHexSpecifier, CultureInfo.InvariantCulture, out from)
                    || !int.TryParse(upper, NumberStyles.AllowHexSpecifier, CultureInfo.InvariantCulture, out to)
                    || from > to)
                {
                    return false;
                }
                string hexFormat = "X" + Math.Max(lower.Length, upper.Length);
                count = to - from + 1;
                valueAt = i => (from + i).ToString(hexFormat);
                return true;
            }

            decimal min, max;
            NumberStyles style = NumberStyles.AllowLeadingSign | NumberStyles.AllowDecimalPoint;
            if (decimal.TryParse(lower, style, CultureInfo.InvariantCulture, out min)
                && decimal.TryParse(upper, style, CultureInfo.InvariantCulture, out max))
            {
                if (min > max)
                {
                    return false;
                }
                string[] lowerParts = lower.Split('.');
                int decimals = lowerParts.Length == 2 ? lowerParts[1].Length : 0;
                decimal step = 1m;
                for (int i = 0; i < decimals; i++)
                {
                    step /= 10;
                }
                count = (long)decimal.Floor((max - min) / step) + 1;
                if (decimals == 0)
                {
                    string intFormat = "D" + Math.Min(lower.TrimStart('-').Length, upper.TrimStart('-').Length);
                    valueAt = i => ((long)min + i).ToString(intFormat, CultureInfo.InvariantCulture);
                }
                else
                {
                    string decFormat = new string('0', lowerParts[0].TrimStart('-').Length) + "." + new string('0', decimals);
                    valueAt = i => (min + i * step).ToString(decFormat, CultureInfo.InvariantCulture);
                }
                return true;
            }

            if (lower.Length == 1 && upper.Length == 1 && char.IsLetter(lower[0]) && char.IsLetter(upper[0]) && lower[0] <= upper[0])
            {
                char first = lower[0];
                count = upper[0] - first + 1;
                valueAt = i => ((char)(first + i)).ToString();
                return true;
            }
            return false;
        }
    }

    /// <summary>
    /// Tab types of the test dialog's message tabs, the same numbers as EditMessages.TabType.
    /// </summary>
    public static class CommandType
    {
        public const int Feedback = (int)Database_Generator.EditMessages.TabType.FEEDBACK_TAB;
    }
}
