/*
 * Checks the language tables in three ways. Every English_Mapping_Table key named in the program's
 * sources must have a non-empty English text, an unknown language must fall back to English, and
 * \n in a text must become a line break. Language._Language is static, so each test sets it before
 * calling ChangeLang, and the fallback test sets English again at its end.
 */
using System;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using Database_Generator;
using Xunit;

namespace Database_Generator.Tests
{
    public class LanguageTests
    {
        private static string SourceDir()
        {
            // Walks up from the test binaries' folder until it finds a src folder holding
            // English_Mapping_Table.cs. This works at any depth of build output and throws if the
            // root is reached.
            for (DirectoryInfo dir = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory); dir != null; dir = dir.Parent)
            {
                string src = Path.Combine(dir.FullName, "src");
                if (File.Exists(Path.Combine(src, "English_Mapping_Table.cs")))
                {
                    return src;
                }
            }
            throw new DirectoryNotFoundException("src");
        }

        [Fact]
        public void EveryKeyUsedInTheSourcesHasAnEnglishText()
        {
            string src = SourceDir();
            // Every identifier after English_Mapping_Table. in any other source file counts as a
            // used key, and Distinct drops repeats.
            var keys = Directory.GetFiles(src, "*.cs", SearchOption.AllDirectories)
                .Where(f => Path.GetFileName(f) != "English_Mapping_Table.cs")
                .SelectMany(f => Regex.Matches(File.ReadAllText(f), @"English_Mapping_Table\.([A-Za-z0-9_]+)").Cast<Match>())
                .Select(m => m.Groups[1].Value)
                .Distinct().ToList();
            // A low count would mean the search found no sources or the pattern stopped matching,
            // letting the test pass with nothing checked.
            Assert.True(keys.Count > 250, "keys found: " + keys.Count);

            // The file the program loads: one "KEY=text" line each.
            var file = File.ReadAllLines(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Languages", "English.txt"))
                .Select(l => l.Split(new[] { '=' }, 2)).ToDictionary(p => p[0], p => p[1]);
            Language._Language = "English";
            var language = new Language();
            language.ChangeLang();
            // Each file line is split at its first '=' only, so texts may contain '='; a repeated
            // key would make ToDictionary throw. A key counts as missing if the file lacks it, its
            // text is blank, or the lookup returns the key itself while the file holds a different
            // text.
            var missing = keys.Where(k => !file.ContainsKey(k) || string.IsNullOrWhiteSpace(language.GetString(k))
                                          || (language.GetString(k) == k && file[k] != k)).ToList();
            Assert.Empty(missing);
        }

        [Fact]
        public void UnknownLanguageFallsBackToEnglish()
        {
            Language._Language = "Klingon";
            var language = new Language();
            language.ChangeLang();
            Assert.Equal("Save", language.GetString("SAVE"));
            // An unknown key is shown as it is.
            Assert.Equal("NO_SUCH_KEY", language.GetString("NO_SUCH_KEY"));
            Language._Language = "English";
            language.ChangeLang();
        }

        [Fact]
        public void BackslashNInATextBecomesALineBreak()
        {
            Language._Language = "English";
            var language = new Language();
            language.ChangeLang();
            Assert.Equal("Delay" + Environment.NewLine + "Interval", language.GetString("DELAY_INTERVAL"));
            Assert.StartsWith(Environment.NewLine, language.GetString("REPLACE_DEVICE_WARNING"));
        }
    }
}
