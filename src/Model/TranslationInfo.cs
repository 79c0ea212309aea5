/*
 * Describes one embedded language file. The setters are internal, so only this assembly fills in
 * the values.
 */
namespace CyreLio.Translation.Model
{
    public class TranslationInfo
    {
        public string Code { get; internal set; }
        public string EnglishName { get; internal set; }
        public string Name { get; internal set; }
        public string Path { get; internal set; }
    }
}
