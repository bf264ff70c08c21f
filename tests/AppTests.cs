/*
 * Each test runs a new App on a scripted list of element names to click and captures everything
 * written to the console. It then checks the printed tree, the click message, or the script text
 * reported for an exception thrown during Startup.
 */
using System;
using System.IO;
using Ticket220830_ColumnHeaderButton;
using Xunit;

namespace Tests
{
    public class AppTests
    {
        private static string Run(App app, string input)
        {
            StringWriter output = new StringWriter();
            // Console.SetOut is process-wide, so each call replaces the writer that the previous
            // test captured.
            Console.SetOut(output);
            app.Run(new StringReader(input));
            return output.ToString();
        }

        [Fact]
        public void StartShowsTheHeaderPictureAndTheMessages()
        {
            string screen = Run(new App(), "");

            // Print indents two spaces per level, so this checks that the Grid holding the text
            // and the image sits directly inside the header cell.
            Assert.Contains("GridViewHeaderRow\n        GridViewHeaderCell\n          Grid\n            TextBlock \"Sample\"\n            Image ImageCtl\n", screen);
            Assert.Contains("\"Cats are cool\"\n        GridViewCell \"tom@cartoons.example\"", screen);
            Assert.Contains("\"Mice are cool\"\n        GridViewCell \"jerry@cartoons.example\"", screen);
            Assert.Contains("\"Dogs are cool\"\n        GridViewCell \"spike@cartoons.example\"", screen);
        }

        [Fact]
        public void ClickingTheHeaderPictureShowsTheMessageBox()
        {
            string clicked = Run(new App(), "ImageCtl");
            string other = Run(new App(), "LayoutRoot");

            // Assert.Single checks that the message appears exactly once, so a click is not
            // reported twice.
            Assert.Single(clicked.Split('\n'), line => line == "The image was clicked!");
            Assert.DoesNotContain("clicked", other);
        }

        [Fact]
        public void AnUnhandledErrorIsReportedToThePageAsAScriptError()
        {
            App app = new App();
            app.Startup += (sender, e) => { throw new InvalidOperationException("a \"quote\", a \\ and\r\nmore"); };

            string output = Run(app, "");

            // The expected text has apostrophes for quotes, a doubled backslash and \n for CR LF,
            // which keeps the message inside the quoted script string.
            Assert.Contains("throw new Error(\"Unhandled Error in Silverlight 2 Application a 'quote', a \\\\ and\\nmore", output);
            // Once the handler marks the exception handled, Run goes on, so the page is still
            // loaded and printed.
            Assert.Contains("Image ImageCtl", output);
        }
    }
}
