/*
 * Writes one "Class.Property = value" line for each public static string property of seven
 * localization resource classes. An optional first argument names the UI culture used for the
 * lookups. If that name is not a known culture, the exception message goes to standard error, the
 * exit code is set to 1 and nothing is printed to standard output.
 */
namespace Computator.NET.Localization.Example
{
    using System;
    using System.Globalization;
    using System.Reflection;
    using System.Text;
    using System.Threading;
    using Computator.NET.Localization.Charting;
    using Computator.NET.Localization.Dialogs;
    using Computator.NET.Localization.Menu;

    internal static class Program
    {
        /// <summary>
        /// Prints every string of the seven resource classes, in the UI culture named by the optional argument.
        /// </summary>
        private static void Main(string[] args)
        {
            if (args.Length > 0)
            {
                try
                {
                    // This must run before any property is read, because the resource managers
                    // look values up in the current UI culture.
                    Thread.CurrentThread.CurrentUICulture = new CultureInfo(args[0]);
                }
                catch (CultureNotFoundException e)
                {
                    Console.Error.WriteLine(e.Message);
                    Environment.ExitCode = 1;
                    return;
                }
            }
            // UTF-8 without a byte order mark, so non-Latin text prints correctly and no BOM
            // precedes the first line.
            Console.OutputEncoding = new UTF8Encoding(false);
            var classes = new[]
            {
                typeof(Strings), typeof(MenuStrings), typeof(BenchmarkForm), typeof(EditChartWindow),
                typeof(EditChart3DWindow), typeof(EditComplexChartWindow), typeof(EditChartProperties),
            };
            foreach (var type in classes)
                foreach (var property in type.GetProperties(BindingFlags.Public | BindingFlags.Static))
                    if (property.PropertyType == typeof(string))
                        Console.WriteLine("{0}.{1} = {2}", type.Name, property.Name, property.GetValue(null));
        }
    }
}
