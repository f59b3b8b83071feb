/*
 * Tests the INI settings reader and writer, the Lua syntax check and the script parser. Each test
 * instance gets its own empty temporary directory, which the constructor creates and Dispose
 * deletes with everything in it, so one test's INI files do not reach another. The INI tests show
 * that section and key names match without regard to case, that unreadable or absent values give
 * the caller's default, and that writing the same key twice leaves a single entry.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Database_Generator;
using Database_Generator.DataModel;
using Database_Generator.Helper;
using Xunit;

namespace Database_Generator.Tests
{
    public class UtilitiesTests : IDisposable
    {
        /// <summary>
        /// A new GUID in the name keeps separate runs and parallel test classes from sharing a
        /// directory.
        /// </summary>
        private readonly string dir = Path.Combine(Path.GetTempPath(), "ini-" + Guid.NewGuid().ToString("N"));

        public UtilitiesTests()
        {
            Directory.CreateDirectory(dir);
        }

        public void Dispose()
        {
            Directory.Delete(dir, true);
        }

        [Fact]
        public void IniMissingFileGivesTheDefaults()
        {
            var ini = new IniFiles(Path.Combine(dir, "cfg.ini"));
            Assert.True(ini.ReadBool("SHOW", "IsShowAddDeviceForm", true));
            Assert.False(ini.ReadBool("SHOW", "IsShowIRTipForm", false));
            Assert.Equal(2, ini.ReadInteger("Preference", "Language_Type_Index", 2));
            Assert.Equal("x", ini.ReadString("Preference", "Name", "x"));
        }

        [Fact]
        public void IniReadsAHandWrittenFile()
        {
            string path = Path.Combine(dir, "cfg.ini");
            // The file has a comment line, spaces around '=', a bool written as 1, a blank line, a
            // lower-case key and a value that is not a number.
            File.WriteAllText(path, "; settings\r\n[SHOW]\r\nIsShowAddDeviceForm = False\r\nIsShowIRTipForm=1\r\n\r\n[Preference]\r\nlanguage_type_index=3\r\nIR_Timeout=abc\r\n");
            var ini = new IniFiles(path);
            Assert.False(ini.ReadBool("SHOW", "IsShowAddDeviceForm", true));
            Assert.True(ini.ReadBool("show", "IsShowIRTipForm", false));
            Assert.Equal(3, ini.ReadInteger("Preference", "Language_Type_Index", 0));
            // A bad number, a key of another section and a missing key give the default.
            Assert.Equal(5, ini.ReadInteger("Preference", "IR_Timeout", 5));
            Assert.Equal(7, ini.ReadInteger("SHOW", "Language_Type_Index", 7));
            Assert.True(ini.ReadBool("Preference", "IsShowAddDeviceForm", true));
        }

        [Fact]
        public void IniWritesAndReadsBack()
        {
            string path = Path.Combine(dir, "cfg.ini");
            var ini = new IniFiles(path);
            ini.WriteBool("SHOW", "IsShowAddDeviceForm", false);
            ini.WriteInteger("Preference", "Language_Type_Index", 1);
            ini.WriteBool("SHOW", "IsShowIRTipForm", true);
            ini.WriteString("Preference", "Name", "My Lib");
            // This is the same key as two lines up, written in another case, and the expected file
            // below shows that it overwrites the existing line in place and keeps the first
            // spelling.
            ini.WriteInteger("preference", "LANGUAGE_TYPE_INDEX", 4);

            var again = new IniFiles(path);
            Assert.False(again.ReadBool("SHOW", "IsShowAddDeviceForm", true));
            Assert.True(again.ReadBool("SHOW", "IsShowIRTipForm", false));
            Assert.Equal(4, again.ReadInteger("Preference", "Language_Type_Index", 0));
            Assert.Equal("My Lib", again.ReadString("Preference", "Name", ""));
            // One section header each and no duplicated key.
            Assert.Equal(new[] { "[SHOW]", "IsShowAddDeviceForm=False", "IsShowIRTipForm=True", "[Preference]", "Language_Type_Index=4", "Name=My Lib" },
                File.ReadAllLines(path));
        }

        [Fact]
        public void LuaCheckCompilesWithoutRunning()
        {
            // error('runs') would raise if it were executed, so a result of 0 shows that the chunk
            // is only compiled and not run, while an unclosed if gives a nonzero code.
            Assert.Equal(0, LuaScriptChecker.CheckLuaScript("error('runs')\nreturn 1"));
            Assert.NotEqual(0, LuaScriptChecker.CheckLuaScript("if x then"));
            // <eof> is Lua's token for end of input, which is where the unclosed if is reported.
            Assert.Contains("<eof>", LuaScriptChecker.GetLastParserErrorTextConst());
        }

        [Fact]
        public void ScriptParserReportsTheLuaSyntaxError()
        {
            // The asserts below show that the parser keeps only the trailing display part of these
            // names, giving SetVolume for the function and level for the parameter.
            const string script = "function vk_parser(data)\n  return data\nend\n" +
                                  "function vk_docommands_1_SetVolume(vk_var_1_level)\n  return 'VOL' .. vk_var_1_level\nend\n";
            var parser = new ScriptParser();
            var functions = new List<FunctionInfo>();
            var variables = new List<VariableModel>();
            Assert.Equal(0, parser.Parse(script, ref functions, ref variables, "dependent"));
            Assert.Equal("SetVolume", Assert.Single(functions).m_functionDisplayName);
            Assert.Equal("level", Assert.Single(variables).name);

            functions.Clear();
            variables.Clear();
            // The appended + leaves an expression unfinished, so the same script now fails with
            // -1.
            Assert.Equal(-1, parser.Parse(script.Replace("  return data\n", "  return data +\n"), ref functions, ref variables, "dependent"));
            // The message for -1 is a fixed heading plus a line break, and the length check shows
            // that Lua's own error text follows it.
            string message = parser.GetParsingErrorMessage(-1);
            Assert.StartsWith("Lua script syntax error:" + Environment.NewLine, message);
            Assert.True(message.Length > ("Lua script syntax error:" + Environment.NewLine).Length);
        }
    }
}
