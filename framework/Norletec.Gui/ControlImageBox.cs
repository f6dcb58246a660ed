using System.Drawing;
using System.Windows.Forms;

namespace Norletec.Gui
{
	/// <summary>
	/// The standard images a ControlImageBox shows.
	/// </summary>
	public enum ControlImages
	{
		Error,
	}

	/// <summary>
	/// The sizes of a ControlImageBox image.
	/// </summary>
	public enum ControlImageSize
	{
		/// <summary>16 x 16 pixels.</summary>
		Small,
	}

	/// <summary>
	/// A picture box showing a standard image (the system's error icon) in the chosen size. The
	/// standard image replaces any image set before the control is shown.
	/// </summary>
	public class ControlImageBox : PictureBox
	{
		private ControlImages _ControlImage;
		private ControlImageSize _ControlImageSize;

		public ControlImages ControlImage
		{
			get { return _ControlImage; }
			set
			{
				_ControlImage = value;
				_UpdateImage();
			}
		}

		public ControlImageSize ControlImageSize
		{
			get { return _ControlImageSize; }
			set
			{
				_ControlImageSize = value;
				_UpdateImage();
			}
		}

		protected override void OnCreateControl()
		{
			base.OnCreateControl();
			_UpdateImage();
		}

		private void _UpdateImage()
		{
			// ControlImages.Error and ControlImageSize.Small are the only values.
			const int size = 16;
			using (Bitmap icon = SystemIcons.Error.ToBitmap())
			{
				Image = new Bitmap(icon, size, size);
			}
		}
	}
}
