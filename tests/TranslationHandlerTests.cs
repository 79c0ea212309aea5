/*
 * Tests of TranslationHandler as a caller uses it, with the language files under Resources/Lang
 * embedded in this assembly.
 */
using CyreLio.Base;
using CyreLio.Translation.Exceptions;
using CyreLio.Translation.Model;
using System;
using System.IO;
using System.Linq;
using Xunit;

// TranslationHandler keeps static state, so the tests run one after another.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace CyreLio.Translation.Tests
{
    /// <summary>
    /// Tests drive TranslationHandler through its static Load and Get, reading the language files
    /// embedded in this assembly under the namespace set in the shared application field. Each test
    /// calls Load or assigns Translation itself before asserting, because the handler's state is
    /// static and carries over from earlier tests. The assertions cover the listed languages and
    /// their resource paths, the formatted text from Get, the chain of exceptions when a language
    /// file is missing, and the XML from ToString.
    /// </summary>
    public class TranslationHandlerTests
    {
        private static readonly Application application = new Application
        {
            Assembly = typeof(TranslationHandlerTests).Assembly,
            Namespace = "CyreLio.Translation.Tests"
        };

        /// <summary>
        /// Resource-name prefix that every listed Path is expected to begin with; the file name
        /// follows it directly.
        /// </summary>
        private const string Lang = "CyreLio.Translation.Tests.Resources.Lang.";

        [Fact]
        public void Load_FromSettings_ListsXmlFilesAndLoadsEnglish()
        {
            // Load is called without an application, so it must find this one through Settings.
            Settings.Application = application;
            TranslationHandler.Load();

            // Ordering by code keeps the assertions independent of the order the list arrives in.
            TranslationInfo[] list = TranslationHandler.TranslationList.OrderBy(x => x.Code).ToArray();
            Assert.Equal(new[] { "de", "en" }, list.Select(x => x.Code));
            Assert.Equal("German", list[0].EnglishName);
            Assert.Equal("Deutsch", list[0].Name);
            Assert.Equal(Lang + "de.xml", list[0].Path);
            Assert.Equal("Hello Ann!", TranslationHandler.Get("Greeting", "Ann"));
        }

        [Fact]
        public void Load_WithPrefix_LoadsThatLanguage()
        {
            TranslationHandler.Load(application, prefix: "de");

            Assert.Equal("Hallo Ann!", TranslationHandler.Get("Greeting", "Ann"));
        }

        [Fact]
        public void Load_Json_ReadsWithGlobalOptions()
        {
            TranslationHandler.Load(application, extension: "json", langType: LangType.JSON);

            Assert.Equal(Lang + "en.json", Assert.Single(TranslationHandler.TranslationList).Path);
            Assert.Equal("Hi Ann!", TranslationHandler.Get("Greeting", "Ann"));
        }

        [Fact]
        public void Load_Misconfigured_Throws()
        {
            // With no fr.xml, the chain runs from the misconfiguration error to the missing file
            // name, then to a message listing de.xml, and then to one listing en.json.
            TranslationMisconfigurationException missing = Assert.Throws<TranslationMisconfigurationException>(() => TranslationHandler.Load(application, prefix: "fr"));
            Assert.Equal("Missing default language file.", missing.Message);
            FileNotFoundException file = Assert.IsType<FileNotFoundException>(missing.InnerException);
            Assert.Equal(Lang + "fr.xml", file.Message);
            Assert.Contains(Lang + "de.xml", file.InnerException.Message);
            Assert.DoesNotContain(Lang + "en.json", file.InnerException.Message);
            Assert.Contains(Lang + "en.json", file.InnerException.InnerException.Message);

            // Casts an undeclared enum value to reach the unsupported-type path.
            TranslationMisconfigurationException unsupported = Assert.Throws<TranslationMisconfigurationException>(() => TranslationHandler.Load(application, langType: (LangType)2));
            Assert.Equal("Unsupported translation type detected.", unsupported.Message);
            Assert.IsType<ArgumentException>(unsupported.InnerException);
        }

        [Fact]
        public void Get_MatchesKeyOrGivesItBack()
        {
            // Both a null translation and an empty one make Get return the key unchanged.
            TranslationHandler.Translation = null;
            Assert.Equal("Greeting", TranslationHandler.Get("Greeting"));
            TranslationHandler.Translation = new Model.Translation();
            Assert.Equal("Greeting", TranslationHandler.Get("Greeting"));

            TranslationHandler.Load(application);
            // The key is written in capitals here, so the match against Greeting ignores case.
            Assert.Equal("Hello Ann!", TranslationHandler.Get("GREETING", "Ann"));
            Assert.Equal("Missing", TranslationHandler.Get("Missing"));
            Assert.Equal("twice", TranslationHandler.Get("twice"));
            Assert.Equal("", TranslationHandler.Get("Missing", 5));
        }

        [Fact]
        public void ToString_GivesLoadedEntriesAsXml()
        {
            TranslationHandler.Load(application);

            Assert.Contains("<Property Name=\"Greeting\">Hello {0}!</Property>", TranslationHandler.Translation.ToString());
        }
    }
}
