/*
 * The caller's assembly and the namespace that begins the names of its embedded resources.
 */
using System.Reflection;

namespace CyreLio.Base
{
    public class Application
    {
        public Assembly Assembly { get; set; }
        public string Namespace { get; set; }
    }
}
