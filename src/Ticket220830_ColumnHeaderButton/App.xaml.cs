/*
 * Starts the application with a Page as its root visual. When no debugger is attached, it turns
 * any unhandled exception into a JavaScript error thrown in the hosting browser page.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Browser;
using System.Diagnostics;

namespace Ticket220830_ColumnHeaderButton
{
    public partial class App : Application
    {

        public App()
        {
            this.Startup += this.OnApplicationStartup;
            this.Exit += this.OnApplicationExit;
            this.UnhandledException += this.OnApplicationUnhandledException;
            InitializeComponent();
        }

        private void OnApplicationStartup(object sender, StartupEventArgs args)
        {
            this.RootVisual = new Page();

        }

        private void OnApplicationExit(object sender, EventArgs e)
        {

        }

        private void OnApplicationUnhandledException(object sender, ApplicationUnhandledExceptionEventArgs args)
        {
            if (Debugger.IsAttached) return; // This will allow the debugger to go to the point of exception

            // Marking the exception handled keeps the application running, and queuing the report
            // on the dispatcher runs it after this handler returns.
            args.Handled = true;
            Deployment.Current.Dispatcher.BeginInvoke(delegate { ReportErrorToDOM(args); });
        }

        private void ReportErrorToDOM(ApplicationUnhandledExceptionEventArgs args)
        {
            // Any exception from building or evaluating the script is swallowed, so a failed
            // report cannot raise a new unhandled exception.
            try
            {
                string exceptionMessage = args.ExceptionObject.Message + args.ExceptionObject.StackTrace;
                // Escapes backslashes, swaps double quotes for single ones and turns every line
                // break into a literal \n, so the text fits inside the double-quoted JavaScript
                // string built below.
                exceptionMessage = exceptionMessage.Replace(@"\", @"\\").Replace('"', '\'').Replace("\r\n", @"\n").Replace("\n", @"\n").Replace("\r", @"\n");
                HtmlPage.Window.Eval("throw new Error(\"Unhandled Error in Silverlight 2 Application " + exceptionMessage + "\");");
            }
            catch (Exception)
            {
            }
        }
    }
}
