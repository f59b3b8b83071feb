/*
 * Parses Lua script text for vk_parser and vk_docommands functions, checks their naming and
 * parameters against a trigger mode, and fills the caller's action and variable lists. Parse runs
 * a fixed order: regex extraction, then the vk_parser rules, then the vk_docommands rules, then a
 * Lua syntax check. It stops at the first negative code. GetParsingErrorMessage turns that code
 * into localized text and, for -1, appends the Lua error saved by the last Parse call on the same
 * instance.
 */
using Database_Generator.DataModel;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;

namespace Database_Generator.Helper
{
    public class ScriptParser
    {
		/// <summary>
		/// Codes -1 to -15 map to messages; 0 and any other value give an empty string.
		/// </summary>
		public string GetParsingErrorMessage(int errorCode)
		{
			string result = string.Empty;
			switch (errorCode)
			{
				case -1:
					result = this.lang.GetString(DataBase_Generator.English_Mapping_Table.IDALERT_SCRIPT_LUA_FORMAT_ERROR) + this.m_luaErrMsg;
					break;
				case -2:
					result = this.lang.GetString(DataBase_Generator.English_Mapping_Table.IDALERT_SCRIPT_PLEASE_REPLACE_STAR_CHARACTER);
					break;
				case -3:
					result = this.lang.GetString(DataBase_Generator.English_Mapping_Table.IDALERT_SCRIPT_NONDEPENDENCE_PARSER_INDEX_ERROR);
					break;
				case -4:
					result = this.lang.GetString(DataBase_Generator.English_Mapping_Table.IDALERT_SCRIPT_NONDEPENDENCE_PARSER_PARAMETERS_NUMBER_ERROR);
					break;
				case -5:
					result = this.lang.GetString(DataBase_Generator.English_Mapping_Table.IDALERT_SCRIPT_DEPENDENCE_PARSER_PARAMETERS_NUMBER_ERROR);
					break;
				case -6:
					result = this.lang.GetString(DataBase_Generator.English_Mapping_Table.IDALERT_SCRIPT_NONDEPENDENCE_PARSER_FUNCTION_NUMBER_ERROR);
					break;
				case -7:
					result = this.lang.GetString(DataBase_Generator.English_Mapping_Table.IDALERT_SCRIPT_DEPENDENCE_PARSER_FUNCTION_NUMBER_ERROR);
					break;
				case -8:
					result = this.lang.GetString(DataBase_Generator.English_Mapping_Table.IDALERT_SCRIPT_PARSER_FUNCTION_NUMBER_ERROR);
					break;
				case -9:
					result = this.lang.GetString(DataBase_Generator.English_Mapping_Table.IDALERT_SCRIPT_DOCOMMANDS_PARAMETERS_NAME_REPEATED);
					break;
				case -10:
					result = this.lang.GetString(DataBase_Generator.English_Mapping_Table.IDALERT_SCRIPT_DOCOMMANDS_PARAMETERS_ID_REPEATED);
					break;
				case -11:
					result = this.lang.GetString(DataBase_Generator.English_Mapping_Table.IDALERT_SCRIPT_DOCOMMANDS_FUNCTION_NAME_REPEATED);
					break;
				case -12:
					result = this.lang.GetString(DataBase_Generator.English_Mapping_Table.IDALERT_SCRIPT_DOCOMMANDS_FUNCTION_ID_REPEATED);
					break;
				case -13:
					result = this.lang.GetString(DataBase_Generator.English_Mapping_Table.IDALERT_CUSTOMIZED_SCRIPT_ERROR);
					break;
				case -14:
					result = this.lang.GetString(DataBase_Generator.English_Mapping_Table.IDALERT_SCRIPT_DOCOMMANDS_PARAMETER_WITHOUT_SPACE);
					break;
				case -15:
					result = this.lang.GetString(DataBase_Generator.English_Mapping_Table.IDALERT_SCRIPT_ONLY_ASCII);
					break;
				default:
					return result;
			}
			return result;
		}

		/// <summary>
		/// Returns 0 on success or a negative code. doActionList and varList are only appended to,
		/// so they normally arrive empty. After a failing code they may keep entries added before
		/// the failure, except that the final duplicate checks clear doActionList.
		/// </summary>
		public int Parse(string scriptContent, ref List<FunctionInfo> doActionList, ref List<VariableModel> varList, string triggerMode)
		{
			List<FunctionParserResult> resultList = new List<FunctionParserResult>();
			// For "function vk_docommands_2_SetVolume(vk_var_1_level, vk_var_2_mode)" the groups
			// are "vk_docommands", "2", "SetVolume" and the parameter text. For
			// "vk_parser_1(data)" the id group is empty. Index and id cannot hold '_' or '(', and
			// parameters end at the first ')'. Because "function " is optional, calls match as
			// well as definitions.
			this.GetFunctionList(scriptContent, REGX_LUA_SCRIPT_VK_FUNCTION, ref resultList);
			int errorCode = this.CheckParserFunction(resultList, triggerMode);
			int result;
			if (errorCode != 0)
			{
				resultList.Clear();
				result = errorCode;
			}
			else
			{
				errorCode = this.CheckDoCommandsFunction(resultList, ref doActionList, ref varList);
				if (errorCode != 0)
				{
					resultList.Clear();
					result = errorCode;
				}
				else
				{
					// The Lua check runs only after both name checks pass. Its own code is
					// replaced by -1, and its error text is saved for GetParsingErrorMessage.
					errorCode = LuaScriptChecker.CheckLuaScript(scriptContent);
					if (errorCode != 0)
					{
						this.m_luaErrMsg = LuaScriptChecker.GetLastParserErrorTextConst();
						errorCode = -1;
					}
					result = errorCode;
				}
			}
			return result;
		}

		private void GetFunctionList(string input, string szReg, ref List<FunctionParserResult> resultList)
		{
			Regex regex = new Regex(szReg);
			MatchCollection matchCollection = regex.Matches(input);
			foreach (Match match in matchCollection)
			{
				FunctionParserResult functionParserResult = new FunctionParserResult();
				functionParserResult.functionName = match.Groups[1].Value;
				functionParserResult.functionIndex = match.Groups[2].Value;
				functionParserResult.functionId = match.Groups[3].Value;
				functionParserResult.parameters = match.Groups[4].Value;
				resultList.Add(functionParserResult);
			}
		}

		/// <summary>
		/// A whole index, id or parameter text of "*" returns -2. In "independent" mode each
		/// vk_parser needs an index equal to the running count and exactly one parameter
		/// (non-empty, no comma). In other modes it needs one parameter and no index. Exactly one
		/// match is required overall, so "independent" accepts vk_parser_1(data) and other modes
		/// accept vk_parser(data). Every regex match counts, including a call of the function
		/// elsewhere in the script.
		/// </summary>
		private int CheckParserFunction(List<FunctionParserResult> resultList, string triggerMode)
		{
			int parserCount = 0;
			int result;
			foreach (FunctionParserResult functionParserResult in resultList)
			{
				if (functionParserResult.functionId == "*")
				{
					result = -2;
					return result;
				}
				if (functionParserResult.functionIndex == "*")
				{
					result = -2;
					return result;
				}
				if (functionParserResult.parameters == "*")
				{
					result = -2;
					return result;
				}
				if (functionParserResult.functionName == FUNCTION_NAME_VKPARSER)
				{
					parserCount++;
					if (triggerMode == "independent")
					{
						int index = 0;
						// The index is compared with the running count, so a first vk_parser_2
						// fails with -3.
						if (!int.TryParse(functionParserResult.functionIndex, out index) || index != parserCount)
						{
							result = -3;
							return result;
						}
						int commaCount = 0;
						string parameters = functionParserResult.parameters;
						for (int i = 0; i < parameters.Length; i++)
						{
							char c = parameters[i];
							if (c == ',')
							{
								commaCount++;
							}
						}
						if (commaCount != 0)
						{
							result = -4;
							return result;
						}
						if (functionParserResult.parameters == string.Empty)
						{
							result = -4;
							return result;
						}
					}
					else
					{
						if (functionParserResult.parameters == string.Empty)
						{
							result = -5;
							return result;
						}
						int commaCount = 0;
						string parameters = functionParserResult.parameters;
						for (int i = 0; i < parameters.Length; i++)
						{
							char c = parameters[i];
							if (c == ',')
							{
								commaCount++;
							}
						}
						if (commaCount != 0)
						{
							result = -5;
							return result;
						}
						if (functionParserResult.functionIndex != string.Empty)
						{
							result = -7;
							return result;
						}
					}
				}
			}
			this.m_functionCnt = parserCount;
			// Zero or several vk_parser matches give -6 in independent mode and -7 otherwise.
			if (this.m_functionCnt != 1)
			{
				if (triggerMode == "independent")
				{
					result = -6;
				}
				else
				{
					result = -7;
				}
			}
			else
			{
				if (this.m_functionCnt < 1)
				{
					result = -8;
				}
				else
				{
					result = 0;
				}
			}
			return result;
		}

		/// <summary>
		/// The first pass keeps one entry per index string, so a definition and its calls collapse
		/// into one. A later entry with the same index but a different id or parameter text returns
		/// -12. Each kept entry becomes a FunctionInfo named by its id segment. Its vk_var
		/// parameters become ParamInfo entries and, when a name is new to varList, VariableModel
		/// entries.
		/// </summary>
		private int CheckDoCommandsFunction(List<FunctionParserResult> resultList, ref List<FunctionInfo> doActionList, ref List<VariableModel> varList)
		{
			int result;
			List<FunctionParserResult> list = new List<FunctionParserResult>();
			foreach (FunctionParserResult parseResult in resultList)
			{
				if (parseResult.functionName == FUNCTION_NAME_VKDOCOMMANDS)
				{
					IEnumerable<FunctionParserResult> source = from x in list
															   where x.functionIndex == parseResult.functionIndex
															   select x;
					if (source.Count<FunctionParserResult>() > 0)
					{
						FunctionParserResult functionParserResult = source.ElementAt(0);
						if (functionParserResult.functionId != parseResult.functionId || functionParserResult.parameters != parseResult.parameters)
						{
							result = -12;
							return result;
						}
					}
					else
					{
						list.Add(parseResult);
					}
				}
			}
			HashSet<string> hashSet = new HashSet<string>();
			HashSet<int> hashSet2 = new HashSet<int>();
			foreach (FunctionParserResult functionParserResult2 in list)
			{
				HashSet<string> hashSet3 = new HashSet<string>();
				HashSet<int> hashSet4 = new HashSet<int>();
				FunctionInfo functionInfo = new FunctionInfo();
				string parameters = functionParserResult2.parameters;
				functionInfo.m_functionDisplayName = functionParserResult2.functionId;
				functionInfo.m_functionName = functionParserResult2.functionName;
				// A missing or non-integer index returns -13. The FunctionInfo is appended before
				// its parameters are checked.
				if (functionParserResult2.functionIndex == string.Empty)
				{
					result = -13;
					return result;
				}
				int functionIndex = 0;
				if (!int.TryParse(functionParserResult2.functionIndex, out functionIndex))
				{
					result = -13;
					return result;
				}
				functionInfo.m_functionIndex = functionIndex;
				doActionList.Add(functionInfo);
				hashSet2.Add(functionInfo.m_functionIndex);
				hashSet.Add(functionInfo.m_functionDisplayName);
				// "vk_var_1_level, vk_var_2_mode" yields id 1 named "level" and id 2 named "mode".
				// A name runs to the next comma, so "vk_var_1_level ,x" yields "level " and fails
				// the whitespace check with -14. int.Parse throws OverflowException on an id too
				// long for an int.
				Regex regex = new Regex(REGX_LUA_SPLIT_CUSTOM_PARAMETER);
				MatchCollection matchCollection = regex.Matches(parameters);
				foreach (Match match in matchCollection)
				{
					ParamInfo paramInfo = new ParamInfo();
					paramInfo.id = int.Parse(match.Groups[1].Value);
					paramInfo.name = match.Groups[2].Value;
					Regex regex2 = new Regex(REGX_LUA_SPLIT_PARAMETER_NAME);
					MatchCollection matchCollection2 = regex2.Matches(paramInfo.name);
					if (matchCollection2.Count <= 0)
					{
						result = -14;
						return result;
					}
					functionInfo.m_parameters.Add(paramInfo);
					hashSet4.Add(paramInfo.id);
					hashSet3.Add(paramInfo.name);
					// A set that grows more slowly than the list means a repeat within this
					// function: a repeated name returns -9 and a repeated id returns -10.
					if (functionInfo.m_parameters.Count != hashSet3.Count)
					{
						result = -9;
						return result;
					}
					if (functionInfo.m_parameters.Count != hashSet4.Count)
					{
						result = -10;
						return result;
					}
					// Variables are matched by name across all functions, so a name reused with
					// another id keeps its first id in varList.
					if (!varList.Exists((VariableModel varObj) => varObj.name.Equals(paramInfo.name)))
					{
						VariableModel variableModel = new VariableModel();
						// Rebuilds the script form, e.g. "vk_var_1_level", with id "1".
						variableModel.fullName = "vk_var_" + paramInfo.id.ToString() + "_" + paramInfo.name;
						variableModel.id = string.Format("{0}", paramInfo.id);
						variableModel.name = paramInfo.name;
						varList.Add(variableModel);
					}
				}
			}
			// Across functions, a repeated id segment returns -11 and a repeated index returns -12.
			// Indexes compare as integers, so "01" and "1" clash even though the first pass kept
			// both strings. This check assumes doActionList arrived empty.
			if (doActionList.Count != hashSet.Count)
			{
				doActionList.Clear();
				result = -11;
			}
			else
			{
				if (doActionList.Count != hashSet2.Count)
				{
					doActionList.Clear();
					result = -12;
				}
				else
				{
					result = 0;
				}
			}
			return result;
		}

		private const string REGX_LUA_SCRIPT_VK_FUNCTION = "(?:function\\s)?(vk_(?:parser|docommands))(?:_([^_(]*))?(?:_([^_(]*))?(?:\\s)*\\(([^\\)]*)\\).*";

		private const string REGX_LUA_SPLIT_CUSTOM_PARAMETER = "vk_var_([\\d]+)_([^,]+),?";

		private const string REGX_LUA_SPLIT_PARAMETER_NAME = "^[^\\s]*$";

		private const string FUNCTION_NAME_VKPARSER = "vk_parser";

		private const string FUNCTION_NAME_VKDOCOMMANDS = "vk_docommands";

		private Dictionary<string, int> TriggerModeDic = new Dictionary<string, int>
		{
			{
				"and",
				0
			},
			{
				"or",
				1
			},
			{
				"independence",
				2
			},
			{
				"always",
				3
			}
		};

		/// <summary>
		/// Set by CheckParserFunction to the number of vk_parser matches.
		/// </summary>
		private int m_functionCnt;

		/// <summary>
		/// Set only when the Lua check fails, and read by GetParsingErrorMessage for code -1.
		/// </summary>
		private string m_luaErrMsg;

		private Language lang = new Language();
	}
}
