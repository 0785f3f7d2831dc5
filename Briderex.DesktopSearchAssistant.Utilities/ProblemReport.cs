/*
 * Turns a problem into one text, writes it to the event log as an error, then shows it in an error
 * message box.
 */
using System;
using System.Windows.Forms;

namespace Briderex.DesktopSearchAssistant.Utilities
{
    /// <summary>
    /// Shows a problem to the user and writes it to the event log.
    /// </summary>
    public static class ProblemReport
    {
        public static void ExceptionMessage(string leadText, string exceptionMessage, string inputText, string input)
        {
            // With lead "Failed:", message "Busy", input text "File:" and input "a.txt", the text
            // is "Failed: Busy", a newline, then "File: a.txt".
            string text = leadText + " " + exceptionMessage + Environment.NewLine + inputText + " " + input;
            Report(leadText, text);
        }

        public static void GeneralMessage(string title, string text)
        {
            Report(title, text);
        }

        private static void Report(string title, string text)
        {
            BriderexEventLog.WriteError(text);
            MessageBox.Show(text, title, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
    }
}
