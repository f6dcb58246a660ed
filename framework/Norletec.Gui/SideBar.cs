using System;
using System.Drawing;
using System.Windows.Forms;

namespace Norletec.Gui
{
	/// <summary>
	/// The bar at the left of the main window: a column of items, each with a text and a tag.
	/// Clicking an item raises ItemClick with its tag.
	/// </summary>
	public class SideBar : UserControl
	{
		/// <summary>
		/// The clicked item's tag.
		/// </summary>
		public class ItemClickEventArgs : EventArgs
		{
			public ItemClickEventArgs(object tag)
			{
				Tag = tag;
			}

			public object Tag { get; private set; }
		}

		private Font _ItemFont;
		private Font _SelectedFont;

		public event EventHandler<ItemClickEventArgs> ItemClick;

		public SideBar()
		{
			BackColor = Color.SteelBlue;
			Padding = new Padding(0, 12, 0, 0);
			Width = 164;
			_ItemFont = new Font(Font.FontFamily, 9.0f, FontStyle.Regular);
			_SelectedFont = new Font(Font.FontFamily, 9.0f, FontStyle.Bold);
		}

		/// <summary>
		/// Adds an item below the others.
		/// </summary>
		public void AddItem(string text, object tag)
		{
			var label = new Label();
			label.Text = text;
			label.Tag = tag;
			label.AutoSize = false;
			label.Dock = DockStyle.Top;
			label.Height = 30;
			label.Padding = new Padding(12, 0, 0, 0);
			label.TextAlign = ContentAlignment.MiddleLeft;
			label.Font = _ItemFont;
			label.ForeColor = Color.White;
			label.Cursor = Cursors.Hand;
			label.Click += delegate
			{
				if (null != ItemClick)
				{
					ItemClick(this, new ItemClickEventArgs(label.Tag));
				}
			};
			Controls.Add(label);
			// Top-docked controls stack in reverse order, so the newest goes to the front to end
			// up lowest.
			label.BringToFront();
		}

		/// <summary>
		/// Shows the item with this tag as the selected one.
		/// </summary>
		public void SelectItem(object tag)
		{
			foreach (Control item in Controls)
			{
				bool selected = Equals(item.Tag, tag);
				item.BackColor = selected ? Color.White : Color.Transparent;
				item.ForeColor = selected ? Color.SteelBlue : Color.White;
				item.Font = selected ? _SelectedFont : _ItemFont;
			}
		}

		protected override void Dispose(bool disposing)
		{
			base.Dispose(disposing);
			if (disposing)
			{
				_ItemFont.Dispose();
				_SelectedFont.Dispose();
			}
		}
	}
}
