/*
 * Registers two handlers that show unhandled exceptions in message boxes, then enables visual
 * styles and runs an empty form titled "Computator.NET" as the main window. Both handlers are
 * attached before Application.Run, so exceptions raised while the message loop is running reach
 * them.
 */
namespace Computator.NET.Desktop
{
    using System;
    using System.Threading;
    using System.Windows.Forms;
    using Computator.NET.Localization;

    public static class Startup
    {
        /// <summary>
        /// Shows unhandled exceptions to the user, then runs the main window until it is closed.
        /// </summary>
        public static void Start()
        {
            Application.ThreadException += Application_ThreadException;
            AppDomain.CurrentDomain.UnhandledException += CurrentDomain_UnhandledException;
            Application.EnableVisualStyles();
            Application.Run(new Form { Text = "Computator.NET" });
        }

        private static void Application_ThreadException(object sender, ThreadExceptionEventArgs e)
        {
            MessageBox.Show(e.Exception.Message, Strings.Program_Application_ThreadException_Unhandled_Thread_Exception);
        }

        private static void CurrentDomain_UnhandledException(object sender, UnhandledExceptionEventArgs e)
        {
            var exception = (Exception)e.ExceptionObject;
            MessageBox.Show(exception.Message, Strings.Unhandled_UI_Exception);
            // Ordinal, case-insensitive search, so a message such as "Font 'Arial' not found" also
            // triggers the extra box suggesting a font install.
            if (exception.Message.IndexOf("font", StringComparison.OrdinalIgnoreCase) >= 0)
                MessageBox.Show(Strings.Program_CurrentDomain_UnhandledException_Try_installing_font_, Strings.Warning_);
        }
    }
}
