/*
 * Usage: Example [code] [key] [parameters...]. Loads the language file of the given code (en when
 * none is given), lists the embedded languages, then prints the text of the key.
 */
using CyreLio.Base;
using CyreLio.Translation;
using CyreLio.Translation.Model;
using System;
using System.Linq;

namespace Example
{
    public class Program
    {
        public static void Main(string[] args)
        {
            Settings.Application = new Application { Assembly = typeof(Program).Assembly, Namespace = typeof(Program).Namespace };
            TranslationHandler.Load(prefix: args.FirstOrDefault());

            foreach (TranslationInfo info in TranslationHandler.TranslationList)
            {
                Console.WriteLine($"{info.Code}: {info.EnglishName} ({info.Name})");
            }

            if (args.Length > 1)
            {
                Console.WriteLine(TranslationHandler.Get(args[1], args.Skip(2).ToArray<object>()));
            }
        }
    }
}
