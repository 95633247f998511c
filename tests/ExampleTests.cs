/*
 * Invokes the example program's entry point in-process with a culture name the program cannot use.
 * It checks that the name appears on standard error, that the exit code is 1 and that standard
 * output stays empty. Console writers and the exit code are saved and restored in finally, so
 * later tests see the originals.
 */
namespace Computator.NET.Tests
{
    using System;
    using System.IO;
    using System.Reflection;
    using Xunit;

    public class ExampleTests
    {
        [Fact]
        public void UnknownCultureNameIsReportedAndEndsWithExitCodeOne()
        {
            var main = Assembly.Load("Computator.NET.Localization.Example").EntryPoint;
            var output = new StringWriter();
            var error = new StringWriter();
            var stdout = Console.Out;
            var stderr = Console.Error;
            try
            {
                Console.SetOut(output);
                Console.SetError(error);
                // The test relies on the underscore form raising CultureNotFoundException.
                main.Invoke(null, new object[] { new[] { "en_US" } });
                Assert.Equal(1, Environment.ExitCode);
            }
            finally
            {
                // This is reset even when the assertion fails, because ExitCode is process-wide.
                Environment.ExitCode = 0;
                Console.SetOut(stdout);
                Console.SetError(stderr);
            }
            Assert.Contains("en_US", error.ToString());
            Assert.Equal("", output.ToString());
        }
    }
}
