/*
 * Chooses whether Load parses the resource text as XML or JSON.
 */
namespace CyreLio.Translation.Model
{
    public enum LangType
    {
        XML,
        JSON,
    }
}
