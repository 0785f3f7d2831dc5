/*
 * Runs MainWizard in the message loop once visual styles and text rendering are set, and both must
 * be set before any control exists.
 */
using System;
using System.Windows.Forms;

namespace Briderex.DesktopSearchAssistant.WorkWizard
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new MainWizard());
        }
    }
}
