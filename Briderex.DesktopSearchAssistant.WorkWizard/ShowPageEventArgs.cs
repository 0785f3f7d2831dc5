using System;

namespace Briderex.DesktopSearchAssistant.WorkWizard
{
	/// <summary>
	/// Data of the ShowPage event: the direction in which the wizard came to the page.
	/// </summary>
	public class ShowPageEventArgs : EventArgs
	{
		private readonly Enums.PageDirection direction;

		public ShowPageEventArgs(Enums.PageDirection direction)
		{
			this.direction = direction;
		}

		public Enums.PageDirection Direction
		{
			get { return direction; }
		}
	}
}
