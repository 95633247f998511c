/*
 * Runs the desktop startup on the test thread and uses the first Idle event to record the open
 * window's title and close it. Once the window closes, Start returns and the recorded title is
 * asserted.
 */
namespace Computator.NET.Tests
{
    using System;
    using System.Windows.Forms;
    using Computator.NET.Desktop;
    using Xunit;

    public class StartupTests
    {
        [Fact]
        public void StartOpensTheMainWindowAndReturnsOnceItIsClosed()
        {
            string title = null;
            EventHandler close = null;
            close = (sender, e) =>
            {
                // The handler unsubscribes first, so later idle events during shutdown do not run
                // it again.
                Application.Idle -= close;
                var window = Application.OpenForms[0];
                // The title stays null if the window is not yet visible, which fails the
                // assertion.
                title = window.Visible ? window.Text : null;
                window.Close();
            };
            Application.Idle += close;

            Startup.Start();

            Assert.Equal("Computator.NET", title);
        }
    }
}
