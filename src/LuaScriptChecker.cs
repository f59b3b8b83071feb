using MoonSharp.Interpreter;

namespace Database_Generator
{
    /// <summary>
    /// Checks the syntax of a Lua script by compiling it with MoonSharp, without running it.
    /// </summary>
    public static class LuaScriptChecker
    {
        private static string lastParserError = string.Empty;

        /// <summary>
        /// Returns 0 when the script parses, -1 otherwise (the parser's message is then kept for
        /// GetLastParserErrorTextConst).
        /// </summary>
        public static int CheckLuaScript(string script)
        {
            try
            {
                new Script(CoreModules.None).LoadString(script ?? string.Empty);
                lastParserError = string.Empty;
                return 0;
            }
            catch (InterpreterException ex)
            {
                lastParserError = ex.DecoratedMessage ?? ex.Message;
                return -1;
            }
        }

        public static string GetLastParserErrorTextConst()
        {
            return lastParserError;
        }
    }
}
