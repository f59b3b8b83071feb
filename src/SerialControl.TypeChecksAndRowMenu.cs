/*
 * Runs one panel that edits a grid of named commands. It records and restores the layout of its
 * own controls, and it checks command text against several formats: plain strings, key=value
 * pairs, ASCII or hex ranges and bracketed option menus. The result of GetMode ("ASCII" or "HEX")
 * decides which rules apply, and failures come back through a ref error string filled from the
 * lang resource table. The context menu and key handlers pass copy, paste, duplicate and delete to
 * the row helpers, but only while no grid cell is in edit mode.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Data;
using System.Diagnostics;
using System.Drawing.Drawing2D;
using System.Text.RegularExpressions;

using Newtonsoft.Json.Linq;
using DataBase_Generator;
using Database_Generator.DataModel;

namespace Database_Generator
{
    public partial class SerialControl : UserControl
    {
        /// <summary>
        /// Writes C# source text through ImportDataLog.WriteCS. The lines form a method that fills
        /// a SerialFormUI dictionary with each control's size, location, font size and bold flag,
        /// keyed by control name. Only direct children of the panel itself, panel1 and panel2 are
        /// covered, so controls nested deeper are not recorded.
        /// </summary>
        public void GetInMainUI()
        {
            ImportDataLog.WriteCS("public static Dictionary<string, SetFormProperty> SerialFormUI = new Dictionary<string, SetFormProperty>();");
            ImportDataLog.WriteCS("public static void getSerialFormUI()");
            ImportDataLog.WriteCS("{");
            foreach (Control controltemp in this.Controls)
            {
                ImportDataLog.WriteCS("SerialFormUI.Add(\"" + controltemp.Name + "\",new SetFormProperty(new System.Drawing.Size(" + controltemp.Size.Width.ToString() + "," + controltemp.Size.Height.ToString() + "),new System.Drawing.Point(" + controltemp.Location.X.ToString() + "," + controltemp.Location.Y.ToString() + ")," + controltemp.Font.Size.ToString() + "," + controltemp.Font.Bold.ToString() + "));");
            }
            foreach (Control controltemp in this.panel1.Controls)
            {
                ImportDataLog.WriteCS("SerialFormUI.Add(\"" + controltemp.Name + "\",new SetFormProperty(new System.Drawing.Size(" + controltemp.Size.Width.ToString() + "," + controltemp.Size.Height.ToString() + "),new System.Drawing.Point(" + controltemp.Location.X.ToString() + "," + controltemp.Location.Y.ToString() + ")," + controltemp.Font.Size.ToString() + "," + controltemp.Font.Bold.ToString() + "));");
            }
            foreach (Control controltemp in this.panel2.Controls)
            {
                ImportDataLog.WriteCS("SerialFormUI.Add(\"" + controltemp.Name + "\",new SetFormProperty(new System.Drawing.Size(" + controltemp.Size.Width.ToString() + "," + controltemp.Size.Height.ToString() + "),new System.Drawing.Point(" + controltemp.Location.X.ToString() + "," + controltemp.Location.Y.ToString() + ")," + controltemp.Font.Size.ToString() + "," + controltemp.Font.Bold.ToString() + "));");
            }
            ImportDataLog.WriteCS("}");
        }

        /// <summary>
        /// Reverse of GetInMainUI: reads Form_property.SerialFormUI by control name for the same
        /// three control collections. Every direct child must have an entry, since a missing name
        /// makes the dictionary indexer throw partway through, leaving the layout partly applied.
        /// </summary>
        private void GetOutMainUI()
        {
            string ControlName = String.Empty;
            foreach (Control controltemp in this.Controls)
            {
                ControlName = controltemp.Name;
                controltemp.Size = Form_property.SerialFormUI[ControlName].m_Size;     
                controltemp.Location = Form_property.SerialFormUI[ControlName].m_Point;
                // The stored font size is divided by Program.DPI before the font is rebuilt; for
                // example, a stored 12 with a DPI value of 1.5 gives an 8-point font.
                float fFontSize= Convert.ToSingle(Form_property.SerialFormUI[ControlName].m_FontSize / Program.DPI);
                if (Form_property.SerialFormUI[ControlName].m_FontBolder == true)
                {
                    controltemp.Font = new Font("Microsoft Sans Serif", fFontSize, FontStyle.Bold);
                }
                else
                {
                    controltemp.Font = new Font("Microsoft Sans Serif", fFontSize, FontStyle.Regular);
                }
            }
            foreach (Control controltemp in this.panel1.Controls)
            {
                ControlName = controltemp.Name;
                controltemp.Size = Form_property.SerialFormUI[ControlName].m_Size;
                controltemp.Location = Form_property.SerialFormUI[ControlName].m_Point;
                float fFontSize = Convert.ToSingle(Form_property.SerialFormUI[ControlName].m_FontSize / Program.DPI);
                if (Form_property.SerialFormUI[ControlName].m_FontBolder == true)
                {
                    controltemp.Font = new Font("Microsoft Sans Serif", fFontSize, FontStyle.Bold);
                }
                else
                {
                    controltemp.Font = new Font("Microsoft Sans Serif", fFontSize, FontStyle.Regular);
                }
            }
            foreach (Control controltemp in this.panel2.Controls)
            {
                ControlName = controltemp.Name;
                controltemp.Size = Form_property.SerialFormUI[ControlName].m_Size;
                controltemp.Location = Form_property.SerialFormUI[ControlName].m_Point;
                float fFontSize = Convert.ToSingle(Form_property.SerialFormUI[ControlName].m_FontSize / Program.DPI);
                if (Form_property.SerialFormUI[ControlName].m_FontBolder == true)
                {
                    controltemp.Font = new Font("Microsoft Sans Serif", fFontSize, FontStyle.Bold);
                }
                else
                {
                    controltemp.Font = new Font("Microsoft Sans Serif", fFontSize, FontStyle.Regular);
                }
            }
        }

        /// <summary>
        /// Turns every editing label and the grid on or off together, then hands the same flag to
        /// the editShow delegate so the related editor follows the same state.
        /// </summary>
        public void EnableGridEditing(bool enabled)
        {
            labelHEX.Enabled = enabled;
            labelASCII.Enabled = enabled;
            labelAdd.Enabled = enabled;
            labelCopy.Enabled = enabled;
            labelMenu.Enabled = enabled;
            labelEnter.Enabled = enabled;
            labelDelete.Enabled = enabled;
            dataGridView.Enabled = enabled;
            editShow.Invoke(enabled);    
        }
           
        /// <summary>
        /// Acts only when isEndEdit is false, and calls setTitleEvent before ChangeTextBox inserts
        /// the "()" marker. Any exception is written to debug output and otherwise ignored, so a
        /// failed click leaves the grid unchanged.
        /// </summary>
        private void labelText_Click(object sender, EventArgs e)
        {
            try
            {
                if (isEndEdit == false)
                {
                    setTitleEvent();
                    ChangeTextBox("()", true, 1,false);
                }
            }
            catch (Exception ex)
            {
                System.Diagnostics.Debug.WriteLine(ex.Message);
            }
        }

        /// <summary>
        /// Returns false for any text of exactly two characters, such as "()", or text that holds
        /// any '(' or ')'. Everything else is accepted, and error is never set here.
        /// </summary>
        public bool TypeMarks(string text, ref string error)
        {
            if(text.Length == 2)
            {
                return false;
            }
            List<int> brace_pos = GlobalHelper.FindPos(text, '(');
            List<int> bket_pos = GlobalHelper.FindPos(text, ')');
            if(brace_pos.Count != 0 || bket_pos.Count != 0)
                return false;
            return true;
        }

        public int TypeASCLim(string text, ref string error) // 1:整數 2:字母 3:失敗
        {
            // A dash at index 0 is taken as a minus sign, so the search moves on to the next dash.
            // For "-5" none is found and the whole text is parsed as a single number, giving 1.
            // For "-5-10" the split falls on the second dash, giving the bounds "-5" and "10".
            int offset = text.IndexOf('-');
            if(offset == 0)
            {
                offset = text.IndexOf('-', offset + 1);
                if(offset == -1)
                {
                    float n = 0;
                    bool isnum2 = float.TryParse(text, out n);
                    if (!isnum2)
                        return 3;
                    return 1;
                }
            }
            string lowerBound = text.Substring(0, offset);
            string upperBound = text.Substring(offset + 1, text.Length - offset - 1);

            if(lowerBound.Length == 0 || upperBound.Length == 0)
            {
                error = lang.GetString(DataBase_Generator.English_Mapping_Table.ASCII_FORMAT_ERROR);
                return 3;
            }

            // Numeric ranges go through decimal parsing. The lower bound must be strictly below
            // the upper bound, so "5-5" and "10-2" both fail with INVALID_CMD_VALUE.
            decimal n1 = new decimal();
            bool isnum = decimal.TryParse(lowerBound, out n1);
            if (isnum)
            {
                //判斷數字大小
                decimal n2 = new decimal();
                isnum = decimal.TryParse(upperBound, out n2);
                if (isnum)
                {
                    System.Console.WriteLine("upperBound now = {0}", n2);
                }
                else
                {
                    System.Console.WriteLine("upperBound is not a valid decimal");
                    error = lang.GetString(DataBase_Generator.English_Mapping_Table.INVALID_STRING_7);
                    return 3;
                }

                if (n1 >= n2)
                {
                    error = lang.GetString(DataBase_Generator.English_Mapping_Table.INVALID_CMD_VALUE);
                    return 3;
                }

                int Lower_Decimal_count = 0;
                int Upper_Decimal_count = 0;
                int All_Lower_Digit = 0;
                int All_Upper_Digit = 0;
                // When the lower bound has one decimal point, both bounds may carry at most one
                // decimal place and must carry the same number of places. "1.5-2.5" passes, while
                // "1.25-2.5" and "1.5-3" fail.
                string[] arr = lowerBound.Split('.');
                if(arr.Length == 2)
                {    
                    All_Lower_Digit = arr[0].Trim('-').Length;
                    Lower_Decimal_count = arr[1].Length;
                    arr = upperBound.Split('.');
                    if(arr.Length == 2)
                    {
                        All_Upper_Digit = arr[0].Trim('-').Length;
                        Upper_Decimal_count = arr[1].Length;
                    }

                    if(Lower_Decimal_count > 1 || Upper_Decimal_count > 1 || Lower_Decimal_count != Upper_Decimal_count)
                    {
                        error = lang.GetString(DataBase_Generator.English_Mapping_Table.INVALID_STRING_9);
                        return 3;
                    }
                }
                else
                {
                    // With no decimal point in the lower bound, the whole trimmed length is
                    // counted as digits. In "1-2.5" the upper count is therefore 3, because the
                    // point is counted, and this is then checked against DIGIT_LIMIT.
                    All_Lower_Digit = lowerBound.Trim('-').Length;
                    All_Upper_Digit = upperBound.Trim('-').Length;
                }

                if (All_Lower_Digit > DIGIT_LIMIT || All_Upper_Digit > DIGIT_LIMIT)
                {
                    error = lang.GetString(DataBase_Generator.English_Mapping_Table.INVALID_STRING_7);
                    return 3;
                }
                return 1;
            }

            // A range whose lower bound starts with a letter must be one character on each side.
            // Both character codes must lie in 65..90 or both in 97..122, with the lower code not
            // above the upper, and the result is 2.
            if (Char.IsLetter(lowerBound, 0))
            {
                if(lowerBound.Length != 1 || upperBound.Length != 1)
                {
                    error = lang.GetString(DataBase_Generator.English_Mapping_Table.INVALID_STRING_9);
                    return 3;
                }

                int fromvalue = Convert.ToChar(lowerBound);
                int Tovalue = Convert.ToChar(upperBound);
           
                if ((((64 < fromvalue) && (fromvalue <= Tovalue)) && (Tovalue < 91)) != true &&
                     (((96 < fromvalue) && (fromvalue <= Tovalue)) && (Tovalue < 123)) != true)
                {
                    error = lang.GetString(DataBase_Generator.English_Mapping_Table.INVALID_STRING_9);
                    return 3;
                }
                return 2;
            }
            error = lang.GetString(DataBase_Generator.English_Mapping_Table.ASCII_FORMAT_ERROR);
            return 3;
        }

        /// <summary>
        /// Splits at the first dash. Each side must be exactly two hex digits and the lower value
        /// must be strictly less than the upper. For example, "0A-1F" gives 10 &lt; 31 and passes,
        /// while "1F-0A" or "0A-0A" fail.
        /// </summary>
        public bool TypeHexLim(string text,ref string error)
        {
            int offset = text.IndexOf('-');
            string lowerBound = text.Substring(0, offset);
            string upperBound = text.Substring(offset + 1, text.Length - offset - 1);
            if(lowerBound.Length != 2 || upperBound.Length != 2)
            {
                error = lang.GetString(DataBase_Generator.English_Mapping_Table.INVALID_STRING_8);
                return false;
            }
            //判斷是否為hex數值
            string pattern = "^[0-9A-Fa-f]*$";
            foreach(char ch in lowerBound)
            {
                // The pattern is matched against one character at a time, so each character on its
                // own must be a hex digit.
                Match match = Regex.Match(ch.ToString(), pattern);
                if (!match.Success)
                {
                    error = lang.GetString(DataBase_Generator.English_Mapping_Table.HEX_VALUE_ERROR);
                    return false;
                }
            }
            foreach (char ch in upperBound)
            {
                Match match = Regex.Match(ch.ToString(), pattern);
                if (!match.Success)
                {
                    error = lang.GetString(DataBase_Generator.English_Mapping_Table.HEX_VALUE_ERROR);
                    return false;
                }
            }
            int value1 = Convert.ToInt32(lowerBound, 16);
            int value2 = Convert.ToInt32(upperBound, 16);
            if(value1 >= value2)
            {
                error = lang.GetString(DataBase_Generator.English_Mapping_Table.INVALID_CMD_VALUE);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Splits at the first '=' into key and value. The value is checked first, so an empty
        /// value is reported before any key problem.
        /// </summary>
        public bool TypeKey(string text,ref string error)
        {
            int offset = text.IndexOf('=');
            string key = text.Substring(0, offset);
            string value = text.Substring(offset + 1, text.Length - offset - 1);
            if (value.Length == 0)
            {
                error = lang.GetString(DataBase_Generator.English_Mapping_Table.EMPTY_VALUE_WARNING_1);
                return false;
            }
            // A value containing a quote needs more than two characters, which rejects an empty
            // pair of quotes. An unquoted value in HEX mode must pass IsHexValue, meaning an even,
            // non-zero count of hex digits.
            if (value.Contains("\""))
            {
                if (value.Length <= 2)
                {
                    error = lang.GetString(DataBase_Generator.English_Mapping_Table.INVALID_STRING_3);
                    return false;
                }
            }
            else if(this.GetMode() == "HEX")
            {
                if(!IsHexValue(value))
                {
                    error = lang.GetString(DataBase_Generator.English_Mapping_Table.HEX_VALUE_ERROR);
                    return false;
                }
            }
            // A quoted key follows the same more-than-two-characters rule. An unquoted key is
            // rejected only when empty, with a message that depends on the mode, and any other
            // unquoted key is accepted unchecked.
            if (key.Contains("\""))
            {
                if (key.Length <= 2)
                {
                    error = lang.GetString(DataBase_Generator.English_Mapping_Table.INVALID_STRING_3);
                    return false;
                }
            }
            else if(key.Length == 0)
            {
                if (this.GetMode() == "HEX")
                {
                    error = lang.GetString(DataBase_Generator.English_Mapping_Table.INVALID_STRING_8);
                }
                else
                {
                    error = lang.GetString(DataBase_Generator.English_Mapping_Table.INVALID_STRING_9);
                }
                return false;
            }
            return true;
        }

        /// <summary>
        /// Rejects empty text. In HEX mode it also demands an even-length run of hex digits, so
        /// "0A1" fails and "0A1B" passes, while ASCII mode accepts any non-empty text.
        /// </summary>
        public bool TypeStr(string text, ref string error)
        {
            if(text.Length == 0)
            {
                error = lang.GetString(DataBase_Generator.English_Mapping_Table.EMPTY_VALUE_WARNING_2);
                return false;
            }
            if(this.GetMode() == "HEX")
            {
                if(!IsHexValue(text))
                {
                    error = lang.GetString(DataBase_Generator.English_Mapping_Table.HEX_VALUE_ERROR);
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Passes only when the text, after trimming surrounding whitespace, is exactly two
        /// characters long.
        /// </summary>
        public bool TypeOnlyValue(string text,ref string error)
        {
            string s = text.Trim();
            if(s.Length != 2)
            {
                error = lang.GetString(DataBase_Generator.English_Mapping_Table.INVALID_STRING_3);
                return false;
            }
            return true;
        }
        //取得待運算長度
        public string GetCmdBufferLength(string text)
        {
            // Removes all parentheses. For each bracket group, pairing the i-th '[' with the i-th
            // ']', it appends the longest option from GetMaxMenu to the end of the text, then cuts
            // the groups out from last to first. Appending at the end and cutting backwards keeps
            // the saved positions valid. For example, "AB[1,22,333]C" becomes "AB[1,22,333]C333"
            // and then "ABC333".
            string result = string.Empty;
            text = text.Replace("(", "");
            text = text.Replace(")", "");
            List<int> lbrace_pos = GlobalHelper.FindPos(text, '[');
            List<int> rbrace_pos = GlobalHelper.FindPos(text, ']');
            
            for (int i = 0; i < lbrace_pos.Count; i++)
            {
                string stemp = text.Substring(lbrace_pos[i], rbrace_pos[i] - lbrace_pos[i] + 1);
                text += GetMaxMenu(stemp);
            }

            for (int i = lbrace_pos.Count - 1; i >= 0; i--)
            {
                text = text.Substring(0, lbrace_pos[i]) + text.Substring(rbrace_pos[i] + 1, text.Length - rbrace_pos[i] - 1);
            }
            result = text;
            return result;
        }

        public string GetMaxMenu(string text)
        {
            string result = string.Empty;
            string sOutput = string.Empty;
            string sFirstOutput = string.Empty;
            List<int> quoteCount = GlobalHelper.FindPos(text, '\"');
            // Walks quote positions from the end in pairs. Where a closing quote is directly
            // followed by '=', the quoted key and the '=' are cut out, so "\"on\"=01" leaves only
            // "01". Working backwards keeps earlier quote positions valid.
            for (int i = quoteCount.Count - 1; i >= 0; i-=2)
            {
                sFirstOutput = text.Substring(quoteCount[i] + 1, 1);
                if (sFirstOutput.Equals("="))
                {
                    text = text.Substring(0, quoteCount[i - 1]) + text.Substring(quoteCount[i] + 2, text.Length - quoteCount[i] - 2);
                }
            }
            text = text.Replace("[", "");
            text = text.Replace("]", "");

            List<int> firstQuoteCount = GlobalHelper.FindPos(text, '\"');
            // Any quoted strings that remain are candidates with their quotes included, so
            // "\"ABC\"" counts as five characters. Each one is then removed so that its commas do
            // not split the next step.
            for (int i = firstQuoteCount.Count - 1; i > 0; i -= 2)
            {
                sOutput = text.Substring(firstQuoteCount[i - 1], firstQuoteCount[i] - firstQuoteCount[i - 1] + 1);
                if (sOutput.Length > result.Length)
                    result = sOutput;
                text = text.Substring(0, firstQuoteCount[i - 1]) + text.Substring(firstQuoteCount[i] + 1, text.Length - firstQuoteCount[i] - 1);
            }
            // Each comma-separated item contributes the part after '-' (the range's upper bound),
            // the part after '=', or the item itself. The longest candidate wins, and earlier ones
            // win ties because of the strict comparison. For example, "[1-99,\"on\"=0A0B]" yields
            // "0A0B".
            string[] sArray = text.Split(new char[] { ',' });
            for (int i = 0; i < sArray.Length; i++)
            {
                List<int> minus = GlobalHelper.FindPos(sArray[i], '-');
                List<int> equal = GlobalHelper.FindPos(sArray[i], '=');
                if (minus.Count != 0)
                    sOutput = sArray[i].Split(new char[] { '-' })[1];
                else if (equal.Count != 0)
                    sOutput = sArray[i].Split(new char[] { '=' })[1];
                else
                    sOutput = sArray[i];
                if (sOutput.Length > result.Length)
                    result = sOutput;
            }
            return result;
        }

        /// <summary>
        /// Unlike the Type checks, this only tells whether the text looks like a range and never
        /// sets an error. Text without a dash is false, and a lone negative number such as "-5" is
        /// true in either mode. Otherwise ASCII mode needs both bounds to parse as floats, and
        /// other modes need two hex digits on each side with no order check.
        /// </summary>
        public bool IsNumType(string test)
        {
            int offset = test.IndexOf('-');
            if (offset == -1)
                return false;
            if(offset == 0)
            {
                offset = test.IndexOf('-', offset + 1);
                if (offset == -1)
                {
                    float n = 0;
                    bool isnum2 =  float.TryParse(test, out n);
                    return isnum2;
                }
            }
            string lowerBound = test.Substring(0, offset);
            string upperBound = test.Substring(offset + 1, test.Length - offset - 1);
            if (this.GetMode() == "ASCII")
            {               
                float n = 0;
                bool isnum = float.TryParse(lowerBound, out n);
                if (!isnum)
                    return isnum;
                n = 0;
                isnum = float.TryParse(upperBound, out n);
                if (!isnum)
                    return isnum;
            }
            else
            {
                if (lowerBound.Length != 2 || upperBound.Length != 2)
                    return false;
                string pattern = "^[0-9A-Fa-f]*$";
                foreach (char ch in lowerBound)
                {
                    Match match = Regex.Match(ch.ToString(), pattern);
                    if (!match.Success)
                    {
                        return false;
                    }
                }
                foreach (char ch in upperBound)
                {
                    Match match = Regex.Match(ch.ToString(), pattern);
                    if (!match.Success)
                    {
                        return false;
                    }
                }
            }
            
            return true;
        }

        /// <summary>
        /// Removes spaces everywhere except inside [..] and (..) groups. Each group is cut out and
        /// replaced by a '[' placeholder, spaces are dropped, and the text is split on '[' so the
        /// saved groups can be put back in order. For example, "A B [x y] C" becomes "A B [ C",
        /// then "AB[C", then "AB[x y]C".
        /// </summary>
        public string ClearSpace(string text)
        {
            string result = string.Empty;
            string s;
            List<string> strList = new List<string>();
            List<int> Fpos = GlobalHelper.FindPos(text, '[');
            Fpos.AddRange(GlobalHelper.FindPos(text, '('));
            List<int> Epos = GlobalHelper.FindPos(text, ']');
            Epos.AddRange(GlobalHelper.FindPos(text, ')'));
            // Start and end positions are sorted into text order, so a '(' group before a '['
            // group pairs correctly. Pairs are matched by index and cut from the last entry back,
            // so strList ends up in reverse and is read back with Count - i - 1.
            Fpos.Sort();
            Epos.Sort();
            for (int i = Fpos.Count; i > 0; i--)
            {
                string sTemp = text.Substring(Fpos[i - 1], Epos[i - 1] - Fpos[i - 1] + 1);
                strList.Add(sTemp);
                text = text.Substring(0, Fpos[i - 1]) + "[" + text.Substring(Epos[i - 1] + 1, text.Length - Epos[i - 1] - 1);
            }
            s = text.Replace(" ", "");
            string[] sArray = s.Split(new char[] { '[' });
            for (int i = 0; i <= sArray.Length - 1; i++)
            {
                if (i != sArray.Length - 1)
                    result = result + sArray[i] + strList[strList.Count - i - 1];
                else
                    result += sArray[i];
            }
      
            return result;
        }

        public string CmdToUpper(string cmd)
        {
            string result = string.Empty;
            string s = string.Empty;
            string tempS = string.Empty;
            List<string> strList = new List<string>();
            List<string> astrList = new List<string>();
            List<int> quotecount = GlobalHelper.FindPos(cmd, '\"');
            for (int i = quotecount.Count - 1; i > 0; i -= 2)
            {
                if (quotecount[i] + 1 < cmd.Length && cmd.Substring(quotecount[i] + 1, 1).Equals("="))
                {
                    string t = cmd.Substring(quotecount[i - 1], quotecount[i] - quotecount[i - 1] + 2);
                    strList.Add(t);
                    string p1 = cmd.Substring(0, quotecount[i - 1]);
                    string p2 = cmd.Substring(quotecount[i] + 2, cmd.Length - quotecount[i] - 2);
                    cmd = cmd.Substring(0, quotecount[i - 1]) + "@" + cmd.Substring(quotecount[i] + 2, cmd.Length - quotecount[i] - 2);
                }
            }
            cmd = cmd.ToUpper();
            string[] sArray = cmd.Split(new char[] { '@' });
            for (int i = 0; i <= sArray.Length - 1; i++)
            {
                if (i != sArray.Length - 1)
                    result = result + sArray[i] + strList[strList.Count - i - 1];
                else
                    result += sArray[i];
            }
            return result;
        }

        public bool IsHexValue(string text)
        {
            // Rejects empty and odd-length text before checking characters, so "" and "0A1" are
            // false and "0a1F" is true.
            if (text.Length % 2 != 0 || text.Length == 0)
                return false;

            string pattern = "^[0-9A-Fa-f]*$";
            foreach (char ch in text)
            {
                Match match = Regex.Match(ch.ToString(), pattern);
                if (!match.Success)
                {
                    return false;
                }
            }
            return true;
        }

        //傳送http json設定值
        public void SetCurrentRowData(HTTPConfigData data)
        {
            // Stores the HTTP settings object on the Tag of the current row's action_cmd cell. The
            // grid must have a current cell.
            int rowindex = dataGridView.CurrentCell.RowIndex;
            dataGridView.Rows[rowindex].Cells["action_cmd"].Tag = data;
        }

        /// <summary>
        /// Uses the same Tag slot as SetCurrentRowData, so whichever setter runs last replaces the
        /// other's object on that row.
        /// </summary>
        public void SetCurrentRowDataWebSocket(Database_Generator.DataModel.WebSocketCmdModel data)
        {
            int rowindex = dataGridView.CurrentCell.RowIndex;
            dataGridView.Rows[rowindex].Cells["action_cmd"].Tag = data;
        }

        public List<string> getActionList()
        {
            // Collects the action_name value of every grid row, in grid order.
            List<string> actionlist = new List<string>();
            foreach (DataGridViewRow row in dataGridView.Rows)
            {
                actionlist.Add(row.Cells["action_name"].Value.ToString());
            }
            return actionlist;
        }

        #region 右鍵菜單
        private void copyToEthernetToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (dataGridView.IsCurrentCellInEditMode == false)
            {
                CopyToClipboard();
            }
        }

        private void pasteToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (dataGridView.IsCurrentCellInEditMode == false)
            {
                PasteAction();
            }
        }

        /// <summary>
        /// GetAsyncKeyState gives a negative value when the key is held at the moment of the call,
        /// whatever key event is being handled.
        /// </summary>
        private bool KeyIsDown(Keys key)
        {
            return (GetAsyncKeyState(key) < 0);
        }

        private void dataGridView_MouseDown(object sender, MouseEventArgs e)
        {
            // The menu opens only on a right click outside the "IR" control while no cell is being
            // edited. With the HTTP(S) protocol on the Ethernet control, copy and paste are
            // hidden. Otherwise paste is enabled only when the clipboard holds the COPIED_ROWS
            // data format.
            if (e.Button == MouseButtons.Right && controlID != "IR" && dataGridView.IsCurrentCellInEditMode == false)
            {
                if (EditControl.Protocol.Equals("HTTP(S)") && controlID == "Ethernet")
                {
                    copyToEthernetToolStripMenuItem.Visible = false;
                    pasteToolStripMenuItem.Visible = false;
                }
                else
                {
                    copyToEthernetToolStripMenuItem.Visible = true;
                    pasteToolStripMenuItem.Visible = true;
                    if (Clipboard.ContainsData(SerialControl.COPIED_ROWS))
                    {
                        pasteToolStripMenuItem.Enabled = true;
                    }
                    else
                    {
                        pasteToolStripMenuItem.Enabled = false;
                    }
                }

                // A row with its own menu (a tested row's Untest) shows that one, as the grid does
                // on Windows. Mono raises MouseDown before CellMouseDown, which gives the row its menu.
                ContextMenuStrip menu = dataRowcontextMenuStrip;
                int row = dataGridView.HitTest(e.X, e.Y).RowIndex;
                if (row >= 0)
                {
                    dataGridView_CellMouseDown(sender, new DataGridViewCellMouseEventArgs(-1, row, e.X, e.Y, e));
                    menu = dataGridView.Rows[row].ContextMenuStrip ?? menu;
                }
                menu.Show(this, new Point(e.X, e.Y));
            }
        }

        private void dataGridView_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            if (dataGridView.IsCurrentCellInEditMode == false)
            {
                // Reads the live keyboard state rather than the event's key data. With Ctrl, C and
                // V all held, copy runs before paste within the same keystroke.
                if (KeyIsDown(Keys.ControlKey))
                {
                    if (KeyIsDown(Keys.C))
                    {
                        CopyToClipboard();
                    }

                    if (KeyIsDown(Keys.V))
                    {
                        PasteAction();
                    }
                }
            }
        }

        private void duplicateMenuItem_Click(object sender, EventArgs e)
        {
            if (dataGridView.IsCurrentCellInEditMode == false)
            {
                DuplicateRange();
            }
        }

        private void deleteMenuItem_Click(object sender, EventArgs e)
        {
            if (dataGridView.IsCurrentCellInEditMode == false)
            {
                DeleteRange();
            }
        }
        #endregion

        /// <summary>
        /// Disposes the designer component container when disposing is true, then lets the base
        /// class release the control itself.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
