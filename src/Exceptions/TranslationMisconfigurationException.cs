/*
 * Internal exception that Load throws when the default language file is missing, a resource cannot
 * be opened, or the language type is unsupported.
 */
using System;
using System.Runtime.Serialization;

namespace CyreLio.Translation.Exceptions
{
    [Serializable]
    class TranslationMisconfigurationException : Exception
    {
        public TranslationMisconfigurationException() { }
        public TranslationMisconfigurationException(string message) : base(message) { }
        public TranslationMisconfigurationException(string message, Exception innerException) : base(message, innerException) { }
        /// <summary>
        /// Standard serialization constructor, which goes with the Serializable attribute.
        /// </summary>
        protected TranslationMisconfigurationException(SerializationInfo info, StreamingContext context)
        : base(info, context) { }
    }
}
