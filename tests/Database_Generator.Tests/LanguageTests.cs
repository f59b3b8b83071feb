using Database_Generator;
using Xunit;

namespace Database_Generator.Tests
{
    public class LanguageTests
    {
        [Fact]
        public void UnknownLanguageFallsBackToEnglish()
        {
            Language._Language = "Klingon";
            var language = new Language();
            language.ChangeLang();
            Assert.Equal("Text field error", language.GetString("TEXT_FIELD_ERROR"));
            Language._Language = "English";
        }
    }
}
