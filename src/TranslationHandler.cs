/*
 * Loads one embedded language file into the static Translation and serves lookups from it. Load
 * runs in this order: it finds resources named "<Namespace>.Resources.Lang.<code>.<extension>",
 * fills TranslationList, picks the default file and reads it, then parses it according to
 * langType. Get reads the state that Load leaves behind, so it must run after Load. Before Load,
 * Get returns the key unchanged.
 */
using CyreLio.Base;
using CyreLio.Extensions;
using CyreLio.Translation.Exceptions;
using CyreLio.Translation.Model;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;

namespace CyreLio.Translation
{
    public class TranslationHandler
    {
        public static Model.Translation Translation { get; internal set; }
        public static List<TranslationInfo> TranslationList { get; internal set; }

        public static void Load(Application application = null, string prefix = null, string extension = "xml", LangType langType = LangType.XML)
        {
            application ??= Settings.Application;
            string @namespace = $"{application.Namespace}.Resources.Lang.";

            // Only names with both the language prefix and the requested extension count, so a
            // JSON resource is ignored when extension is "xml".
            List<string> languageResources = application.Assembly.GetManifestResourceNames().Where(x => x.StartsWith(@namespace) && x.EndsWith($".{extension}")).ToList();
            TranslationList = languageResources.Select(x => 
            {
                // The text between the prefix and the extension must be a known culture name. For
                // "App.Resources.Lang.de.xml" this is "de", and an unknown name makes
                // GetCultureInfo throw.
                CultureInfo cultureInfo = CultureInfo.GetCultureInfo(x.Replace(@namespace, "").Replace($".{extension}", ""));
                return new TranslationInfo
                {
                    Code = x.Replace(@namespace, "").Replace($".{extension}", ""),
                    EnglishName = cultureInfo.EnglishName,
                    Name = cultureInfo.NativeName,
                    Path = x
                };
            }).ToList();

            CultureInfo ci = CultureInfo.CurrentCulture;
            string fileName = null;
            // The default name is "en", or prefix when one is given. For example,
            // "App.Resources.Lang.en.xml".
            string defaultFileName = @namespace + (prefix == null ? "en" : prefix) + $".{extension}";

            if (languageResources.Contains(fileName, StringComparer.OrdinalIgnoreCase))
            {

            }
            else if (languageResources.Contains(defaultFileName, StringComparer.OrdinalIgnoreCase))
            {
                fileName = defaultFileName;
            }
            else
            {
                // The inner exceptions carry the expected name, the language resources that were
                // found, and every resource name in the assembly, which helps to diagnose a
                // missing file.
                throw new TranslationMisconfigurationException("Missing default language file.", new FileNotFoundException(defaultFileName, new Exception(languageResources.FromJson(), new Exception(application.Assembly.GetManifestResourceNames().FromJson()))));
            }

            // Matching ignores case, so this returns the resource's stored name with its exact
            // casing for the stream lookup.
            string streamFile = languageResources.Contains(fileName, StringComparer.OrdinalIgnoreCase) ? languageResources.Where(x => x.Equals(fileName, StringComparison.OrdinalIgnoreCase)).First() : null;

            // Chooses the current culture name when a file for it exists, otherwise the parent
            // culture name. For example, "de-AT" with no "de-AT" file gives "de". This value
            // appears only in the error message below.
            string name = languageResources.Contains(@namespace + (prefix == null ? ci.Name : $"{prefix}_{ci.Name}") + $".{extension}", StringComparer.OrdinalIgnoreCase) ? ci.Name : ci.Parent.Name;
            Stream stream = null;
            try
            {
                // Any failure while opening the resource is wrapped in
                // TranslationMisconfigurationException.
                stream = application.Assembly.GetManifestResourceStream($"{streamFile}");
            }
            catch (Exception ex)
            {
                throw new TranslationMisconfigurationException($"Cannot load language file \"{name}\".", ex);
            }

            string buffer = "";
            // The whole file is read into memory, and the reader disposes the resource stream.
            using (StreamReader sr = new StreamReader(stream))
            {
                buffer = sr.ReadToEnd();
            }

            switch (langType)
            {
                // ToXml or ToJson turns the text into Properties, and Parse wraps the resulting
                // list in a Translation.
                case LangType.XML:
                    Translation = Model.Translation.Parse(buffer.ToXml<Properties>());
                    break;
                case LangType.JSON:
                    Translation = Model.Translation.Parse(buffer.ToJson<Properties>());
                    break;
                default:
                    // Reached only by values outside the defined LangType members.
                    throw new TranslationMisconfigurationException("Unsupported translation type detected.", new ArgumentException("Invalid value for parameter \"langType\"."));
            }
        }

        /// <summary>
        /// Looks up a key without regard to case. A value comes back only when exactly one property
        /// matches, so a missing key or a duplicated key both leave translation null.
        /// </summary>
        public static string Get(string key, params object[] parameters)
        {
            string translation = null;

            if (Translation?.Property?.Where(x => string.Equals(x.Name, key, StringComparison.OrdinalIgnoreCase)).Count() == 1)
            {
                translation = Translation?.Property?.FirstOrDefault(x => string.Equals(x.Name, key, StringComparison.OrdinalIgnoreCase))?.Value;
            }

            if (parameters is not null && parameters.Length > 0)
            {
                // A missing key with parameters formats an empty string, so Get("missing", 5)
                // returns "" rather than the key. A value "Hello {0}" with "Ann" gives "Hello
                // Ann".
                translation = string.Format(translation ?? "", parameters);
            }

            return translation ?? key;
        }
    }
}
