/*
 * Checks range strings typed as "lower-upper" for decimal (ASCII) and hex values, and checks that
 * a default lies inside a range. The range checks return 0 on success, and the default checks
 * return a bool. On failure, each writes a localized message from the shared Language instance
 * into the ref string. The default checks parse min and max without validating them, so they
 * expect strings that already passed the matching range check.
 */
using DataBase_Generator;
using System;
using System.Text.RegularExpressions;

namespace Database_Generator.Helper
{
    public class RangeRuleChecker
    {
		/// <summary>
		/// Returns 0 for a valid range, 3 for most errors, and 1 when the text is a single negative
		/// number such as "-5" with no second '-'. A leading '-' belongs to the lower bound, so the
		/// split happens at the next '-': "-5-10" gives "-5" and "10".
		/// </summary>
		public int TypeASCLim(string text, ref string error)
		{
			int num = text.IndexOf('-');
			if (num == 0)
			{
				num = text.IndexOf('-', num + 1);
				if (num == -1)
				{
					float num2 = 0f;
					if (!float.TryParse(text, out num2))
					{
						error = this.lang.GetString(English_Mapping_Table.INVALID_STRING_7);
						return 3;
					}
					error = this.lang.GetString(English_Mapping_Table.INVALID_STRING_7);
					return 1;
				}
			}
			if (num == -1)
			{
				error = this.lang.GetString(English_Mapping_Table.INVALID_ASCII_RANGE);
				return 3;
			}
			string s = text.Substring(0, num);
			string text2 = text.Substring(num + 1, text.Length - num - 1);
			if (s.Length == 0 || text2.Length == 0)
			{
				error = this.lang.GetString(English_Mapping_Table.INVALID_ASCII_RANGE);
				return 3;
			}
			decimal d = default(decimal);
			if (decimal.TryParse(s, out d))
			{
				decimal lhs = default(decimal);
				if (decimal.TryParse(text2, out lhs))
				{
					Console.WriteLine("upperBound now = {0}", lhs);
				}
				else
				{
					Console.WriteLine("upperBound is not a valid decimal");
					error = this.lang.GetString(English_Mapping_Table.INVALID_STRING_7);
					return 3;
				}
				if (d >= lhs)
				{
					error = this.lang.GetString(English_Mapping_Table.INVALID_CMD_VALUE);
					return 3;
				}
				int num3 = 0;
				int num4 = 0;
				int num5 = 0;
				int num6 = 0;
				string[] array = s.Split(new char[]
				{
					'.'
				});
				// When the lower bound has a point, both bounds need the same number of decimals,
				// at most one: "1.5-9.5" passes, while "1.25-9.5" and "1.5-9" fail. Integer parts
				// are measured after trimming '-', and more than 8 characters on either side
				// fails.
				if (array.Length == 2)
				{
					num5 = array[0].Trim(new char[]
					{
						'-'
					}).Length;
					num3 = array[1].Length;
					array = text2.Split(new char[]
					{
						'.'
					});
					if (array.Length == 2)
					{
						num6 = array[0].Trim(new char[]
						{
							'-'
						}).Length;
						num4 = array[1].Length;
					}
					if (num3 > 1 || num4 > 1 || num3 != num4)
					{
						error = this.lang.GetString(English_Mapping_Table.INVALID_DECIMAL_POINT);
						return 3;
					}
				}
				else
				{
					// Without a point in the lower bound, the whole length of each side, less any
					// '-', is held to the limit of 8, so a point in the upper bound counts as a
					// character.
					num5 = s.Trim(new char[]
					{
						'-'
					}).Length;
					num6 = text2.Trim(new char[]
					{
						'-'
					}).Length;
				}
				if (num5 > DIGIT_LIMIT || num6 > DIGIT_LIMIT)
				{
					error = this.lang.GetString(English_Mapping_Table.INVALID_DECIMAL_PLACE_LENGTH);
					return 3;
				}
				return 0;
			}
			error = this.lang.GetString(English_Mapping_Table.INVALID_ASCII_RANGE);
			return 3;
		}

		/// <summary>
		/// Fails when the default does not parse as a decimal or lies outside min..max inclusive.
		/// It then requires the default to have a point exactly when minStr does: with min "0.5",
		/// "3" fails and "3.0" passes. decimal.Parse throws on an unparseable minStr or maxStr.
		/// </summary>
		public bool IsDefaultAsciiValid(string defaultVarStr, string minStr, string maxStr, ref string errorMessage)
		{
			decimal num = default(decimal);
			if (!decimal.TryParse(defaultVarStr, out num))
			{
				Console.WriteLine("INVALID_DEFAULT_VALUE = {0}", num);
				errorMessage = this.lang.GetString(English_Mapping_Table.INVALID_DEFAULT_VALUE);
				return false;
			}
			decimal num2 = decimal.Parse(minStr);
			decimal num3 = decimal.Parse(maxStr);
			if (num < num2 || num > num3)
			{
				Console.WriteLine("Default value out of range = {0}", num);
				errorMessage = this.lang.GetString(English_Mapping_Table.DEFAULT_VALUE_OUT_OF_RANGE);
				return false;
			}
			string[] array = minStr.Split(new char[]
			{
				'.'
			});
			string[] array2 = defaultVarStr.Split(new char[]
			{
				'.'
			});
			bool flag3 = array.Length != array2.Length;
			bool result;
			if (flag3)
			{
				Console.WriteLine("INVALID_DEFAULT_VALUE = {0}", num);
				errorMessage = this.lang.GetString(English_Mapping_Table.INVALID_DEFAULT_VALUE);
				result = false;
			}
			else
			{
				result = true;
			}
			return result;
		}

		/// <summary>
		/// Splits at the first '-', removes whitespace on each side, and requires each side to be
		/// an even 2 to 6 hex digits, with lower strictly below upper. Returns 0 or 1: "00 10-FF
		/// FF" gives 0x0010 and 0xFFFF and passes, while "FFF-FFFF" fails on odd length.
		/// </summary>
		public int TypeHexLim(string text, ref string error)
		{
			int num = text.IndexOf('-');
			if (num == -1)
			{
				error = this.lang.GetString(English_Mapping_Table.INVALID_STRING_8);
				return 1;
			}
			string input = text.Substring(0, num);
			string input2 = text.Substring(num + 1, text.Length - num - 1);
			string text2 = Regex.Replace(input, "\\s+", "");
			string text3 = Regex.Replace(input2, "\\s+", "");
			if (text2.Length % 2 != 0 || text3.Length % 2 != 0 || text2.Length < HEX_MIN_LEN || text2.Length > HEX_MAX_LEN || text3.Length < HEX_MIN_LEN || text3.Length > HEX_MAX_LEN)
			{
				error = this.lang.GetString(English_Mapping_Table.INVALID_STRING_8);
				return 1;
			}
			string pattern = "^[0-9A-Fa-f]*$";
			foreach (char c in text2)
			{
				Match match = Regex.Match(c.ToString(), pattern);
				if (!match.Success)
				{
					error = this.lang.GetString(English_Mapping_Table.HEX_VALUE_ERROR);
					return 1;
				}
			}
			foreach (char c2 in text3)
			{
				Match match2 = Regex.Match(c2.ToString(), pattern);
				if (!match2.Success)
				{
					error = this.lang.GetString(English_Mapping_Table.HEX_VALUE_ERROR);
					return 1;
				}
			}
			int num2 = Convert.ToInt32(text2, 16);
			int num3 = Convert.ToInt32(text3, 16);
			if (num2 >= num3)
			{
				error = this.lang.GetString(English_Mapping_Table.INVALID_CMD_VALUE);
				return 1;
			}
			return 0;
		}

		/// <summary>
		/// No whitespace is removed here, so "00 10" fails on its space. An empty default passes
		/// the character loop but fails the 2-to-6 length rule. The inclusive comparison parses
		/// minStr and maxStr as hex and throws on characters that are not hex digits.
		/// </summary>
		public bool IsDefaultHexValid(string defaultVarStr, string minStr, string maxStr, ref string errorMessage)
		{
			string pattern = "^[0-9A-Fa-f]*$";
			foreach (char c in defaultVarStr)
			{
				Match match = Regex.Match(c.ToString(), pattern);
				if (!match.Success)
				{
					errorMessage = this.lang.GetString(English_Mapping_Table.HEX_VALUE_ERROR);
					return false;
				}
			}
			bool flag2 = defaultVarStr.Length % 2 != 0 || defaultVarStr.Length < HEX_MIN_LEN || defaultVarStr.Length > HEX_MAX_LEN;
			bool result;
			if (flag2)
			{
				errorMessage = this.lang.GetString(English_Mapping_Table.INVALID_DEFAULT_VALUE);
				result = false;
			}
			else
			{
				int num = Convert.ToInt32(minStr, 16);
				int num2 = Convert.ToInt32(maxStr, 16);
				int num3 = Convert.ToInt32(defaultVarStr, 16);
				if (num3 < num || num3 > num2)
				{
					errorMessage = this.lang.GetString(English_Mapping_Table.INVALID_DEFAULT_VALUE);
					result = false;
				}
				else
				{
					result = true;
				}
			}
			return result;
		}

		/// <summary>
		/// Most characters an integer part may have in TypeASCLim, '-' not counted.
		/// </summary>
		private const int DIGIT_LIMIT = 8;

		private Language lang = new Language();

		/// <summary>
		/// Shortest and longest hex bound or default, in characters.
		/// </summary>
		private const int HEX_MIN_LEN = 2;

		private const int HEX_MAX_LEN = 6;
	}
}
