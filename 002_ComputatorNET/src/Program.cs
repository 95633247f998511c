/*
 * Process entry point that passes control straight to desktop startup.
 */
namespace Computator.NET
{
    using Computator.NET.Desktop;

    internal static class Program
    {
        /// <summary>
        /// Main thread runs in a single-threaded COM apartment.
        /// </summary>
        [System.STAThread]
        private static void Main()
        {
            Startup.Start();
        }
    }
}
