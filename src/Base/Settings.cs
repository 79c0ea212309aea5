/*
 * Settings that the library reads: the working directory under which Globals builds its paths,
 * and the caller's application whose language files Load reads when no application is passed.
 */
using System;

namespace CyreLio.Base
{
    public static class Settings
    {
        private static string workingDirectory = AppContext.BaseDirectory;

        /// <summary>
        /// The program's base directory unless the caller sets another; setting null restores it.
        /// </summary>
        public static string WorkingDirectory
        {
            get => workingDirectory;
            set => workingDirectory = value ?? AppContext.BaseDirectory;
        }

        /// <summary>
        /// Set by the caller; TranslationHandler.Load uses it when no application is passed.
        /// </summary>
        public static Application Application { get; set; }
    }
}
