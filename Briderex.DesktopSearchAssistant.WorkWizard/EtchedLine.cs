/*
 * Draws a horizontal etched rule across the control's full width: a mid-gray line on the top pixel
 * row with a white line on the row just below it.
 */
using System.Drawing;
using System.Windows.Forms;

namespace Briderex.DesktopSearchAssistant.WorkWizard
{
	/// <summary>
	/// Draws a two-pixel etched horizontal line.
	/// </summary>


	public class EtchedLine : Control
	{
		protected override void OnPaint(PaintEventArgs pe)
		{
			Graphics graphics = pe.Graphics;            
			using (Pen pen = new Pen(Color.FromArgb(128, 128, 128))) 
			{
				graphics.DrawLine(pen, new Point(0, 0), new Point(this.Width, 0));
			}            
			graphics.DrawLine(Pens.White, new Point(0, 1), new Point(this.Width, 1));
			base.OnPaint (pe);
		}

		protected override Size DefaultSize
		{
			get
			{
				return new Size(75, 2);
			}    
		}    
		public int Width
		{
			get
			{
				return this.Size.Width;
			}
    
			set
			{
				// Setting the width always resets the height to 2, matching the two rows that
				// OnPaint draws.
				Size = new Size(value, 2);
			}
		}
	}
}
