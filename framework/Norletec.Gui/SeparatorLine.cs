using System.Drawing;
using System.Windows.Forms;

namespace Norletec.Gui
{
	/// <summary>
	/// A horizontal etched line across the control, drawn at its vertical middle.
	/// </summary>
	public class SeparatorLine : Control
	{
		public SeparatorLine()
		{
			SetStyle(ControlStyles.Selectable, false);
			SetStyle(ControlStyles.ResizeRedraw, true);
			TabStop = false;
			Size = new Size(100, 4);
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			int y = (Height - 2) / 2;
			e.Graphics.DrawLine(SystemPens.ControlDark, 0, y, Width, y);
			e.Graphics.DrawLine(SystemPens.ControlLightLight, 0, y + 1, Width, y + 1);
		}
	}
}
