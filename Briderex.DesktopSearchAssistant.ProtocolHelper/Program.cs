/*
 * Joins all command-line arguments with spaces into one URI string, runs the details form on it,
 * and ignores any exception that escapes the message loop.
 */
namespace Briderex.DesktopSearchAssistant.ProtocolHelper
{
    using System;
    using System.Windows.Forms;

	static class Program
	{
		[STAThread]
		static void Main(string[] args)
		{
			Application.EnableVisualStyles();
			Application.SetCompatibleTextRenderingDefault(false);
			FileDetailsDisplay fileDetails = new FileDetailsDisplay(String.Join(" ", args));

		    try
		    {
		        Application.Run(fileDetails);
		    }
		    catch (Exception)
		    {
		    }
		}
	}
}
