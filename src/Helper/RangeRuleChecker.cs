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
			int dashPos = text.IndexOf('-');
			if (dashPos == 0)
			{
				dashPos = text.IndexOf('-', dashPos + 1);
				if (dashPos == -1)
				{
					float value = 0f;
					if (!float.TryParse(text, out value))
					{
						error = this.lang.GetString(English_Mapping_Table.INVALID_STRING_7);
						return 3;
					}
					error = this.lang.GetString(English_Mapping_Table.INVALID_STRING_7);
					return 1;
				}
			}
			if (dashPos == -1)
			{
				error = this.lang.GetString(English_Mapping_Table.INVALID_ASCII_RANGE);
				return 3;
			}
			string lowerText = text.Substring(0, dashPos);
			string upperText = text.Substring(dashPos + 1, text.Length - dashPos - 1);
			if (lowerText.Length == 0 || upperText.Length == 0)
			{
				error = this.lang.GetString(English_Mapping_Table.INVALID_ASCII_RANGE);
				return 3;
			}
			decimal lower = default(decimal);
			if (decimal.TryParse(lowerText, out lower))
			{
				decimal upper = default(decimal);
				if (decimal.TryParse(upperText, out upper))
				{
					Console.WriteLine("upperBound now = {0}", upper);
				}
				else
				{
					Console.WriteLine("upperBound is not a valid decimal");
					error = this.lang.GetString(English_Mapping_Table.INVALID_STRING_7);
					return 3;
				}
				if (lower >= upper)
				{
					error = this.lang.GetString(English_Mapping_Table.INVALID_CMD_VALUE);
					return 3;
				}
				int lowerDecimals = 0;
				int upperDecimals = 0;
				int lowerDigits = 0;
				int upperDigits = 0;
				string[] parts = lowerText.Split(new char[]
				{
					'.'
				});
				// When the lower bound has a point, both bounds need the same number of decimals,
				// at most one: "1.5-9.5" passes, while "1.25-9.5" and "1.5-9" fail. Integer parts
				// are measured after trimming '-', and more than 8 characters on either side
				// fails.
				if (parts.Length == 2)
				{
					lowerDigits = parts[0].Trim(new char[]
					{
						'-'
					}).Length;
					lowerDecimals = parts[1].Length;
					parts = upperText.Split(new char[]
					{
						'.'
					});
					if (parts.Length == 2)
					{
						upperDigits = parts[0].Trim(new char[]
						{
							'-'
						}).Length;
						upperDecimals = parts[1].Length;
					}
					if (lowerDecimals > 1 || upperDecimals > 1 || lowerDecimals != upperDecimals)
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
					lowerDigits = lowerText.Trim(new char[]
					{
						'-'
					}).Length;
					upperDigits = upperText.Trim(new char[]
					{
						'-'
					}).Length;
				}
				if (lowerDigits > DIGIT_LIMIT || upperDigits > DIGIT_LIMIT)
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
			decimal defaultValue = default(decimal);
			if (!decimal.TryParse(defaultVarStr, out defaultValue))
			{
				Console.WriteLine("INVALID_DEFAULT_VALUE = {0}", defaultValue);
				errorMessage = this.lang.GetString(English_Mapping_Table.INVALID_DEFAULT_VALUE);
				return false;
			}
			decimal min = decimal.Parse(minStr);
			decimal max = decimal.Parse(maxStr);
			if (defaultValue < min || defaultValue > max)
			{
				Console.WriteLine("Default value out of range = {0}", defaultValue);
				errorMessage = this.lang.GetString(English_Mapping_Table.DEFAULT_VALUE_OUT_OF_RANGE);
				return false;
			}
			string[] minParts = minStr.Split(new char[]
			{
				'.'
			});
			string[] defaultParts = defaultVarStr.Split(new char[]
			{
				'.'
			});
			bool result;
			if (minParts.Length != defaultParts.Length)
			{
				Console.WriteLine("INVALID_DEFAULT_VALUE = {0}", defaultValue);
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
			int dashPos = text.IndexOf('-');
			if (dashPos == -1)
			{
				error = this.lang.GetString(English_Mapping_Table.INVALID_STRING_8);
				return 1;
			}
			string lowerInput = text.Substring(0, dashPos);
			string upperInput = text.Substring(dashPos + 1, text.Length - dashPos - 1);
			string lowerHex = Regex.Replace(lowerInput, "\\s+", "");
			string upperHex = Regex.Replace(upperInput, "\\s+", "");
			if (lowerHex.Length % 2 != 0 || upperHex.Length % 2 != 0 || lowerHex.Length < HEX_MIN_LEN || lowerHex.Length > HEX_MAX_LEN || upperHex.Length < HEX_MIN_LEN || upperHex.Length > HEX_MAX_LEN)
			{
				error = this.lang.GetString(English_Mapping_Table.INVALID_STRING_8);
				return 1;
			}
			string pattern = "^[0-9A-Fa-f]*$";
			foreach (char c in lowerHex)
			{
				Match match = Regex.Match(c.ToString(), pattern);
				if (!match.Success)
				{
					error = this.lang.GetString(English_Mapping_Table.HEX_VALUE_ERROR);
					return 1;
				}
			}
			foreach (char c2 in upperHex)
			{
				Match match2 = Regex.Match(c2.ToString(), pattern);
				if (!match2.Success)
				{
					error = this.lang.GetString(English_Mapping_Table.HEX_VALUE_ERROR);
					return 1;
				}
			}
			int lower = Convert.ToInt32(lowerHex, 16);
			int upper = Convert.ToInt32(upperHex, 16);
			if (lower >= upper)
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
			bool result;
			if (defaultVarStr.Length % 2 != 0 || defaultVarStr.Length < HEX_MIN_LEN || defaultVarStr.Length > HEX_MAX_LEN)
			{
				errorMessage = this.lang.GetString(English_Mapping_Table.INVALID_DEFAULT_VALUE);
				result = false;
			}
			else
			{
				int min = Convert.ToInt32(minStr, 16);
				int max = Convert.ToInt32(maxStr, 16);
				int defaultValue = Convert.ToInt32(defaultVarStr, 16);
				if (defaultValue < min || defaultValue > max)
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
