/*
 * A Properties subtype; Parse hands the same list instance to the new Translation rather than a
 * copy.
 */
namespace CyreLio.Translation.Model
{
    public class Translation : Properties
    {
        internal static Translation Parse(Properties properties)
        {
            return new Translation
            {
                Property = properties.Property
            };
        }
    }
}
