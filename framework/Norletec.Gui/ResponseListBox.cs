using System.Drawing;
using System.Windows.Forms;

namespace Norletec.Instruments.Response
{
	/// <summary>
	/// A list box showing the items of a bound ResponseList (DataSource), 46 pixels per row: display
	/// text and factor, ident and description, with a mark at the left edge for items tagged equal
	/// (green) or changed (red).
	/// </summary>
	public class ResponseListBox : ListBox
	{
		private const int MarkWidth = 5;
		private Font _BoldFont;

		public ResponseListBox()
		{
			DrawMode = DrawMode.OwnerDrawFixed;
			ItemHeight = 46;
			IntegralHeight = false;
			_BoldFont = new Font(Font, FontStyle.Bold);
		}

		/// <summary>
		/// Takes over changes of the bound list and redraws all rows.
		/// </summary>
		public void UpdateItems()
		{
			UpdateItems(null);
		}

		/// <summary>
		/// Takes over changes of the bound list and redraws the rows of the given items (all rows
		/// for null).
		/// </summary>
		public void UpdateItems(ResponseList items)
		{
			var list = DataSource as ResponseList;
			if (null != list && null != BindingContext)
			{
				((CurrencyManager)BindingContext[list]).Refresh();
			}

			if (null == items)
			{
				Invalidate();
				return;
			}
			foreach (ResponseItem item in items)
			{
				int index = Items.IndexOf(item);
				if (0 <= index)
				{
					Invalidate(GetItemRectangle(index));
				}
			}
		}

		protected override void OnDrawItem(DrawItemEventArgs e)
		{
			e.DrawBackground();
			if (0 > e.Index || e.Index >= Items.Count)
			{
				return;
			}

			var item = (ResponseItem)Items[e.Index];
			Rectangle bounds = e.Bounds;
			if (item.IsTagMarkEqual || item.IsTagMarkChanged)
			{
				Color mark = item.IsTagMarkEqual ? Color.ForestGreen : Color.Red;
				using (var brush = new SolidBrush(mark))
				{
					e.Graphics.FillRectangle(brush, bounds.Left, bounds.Top + 1, MarkWidth, bounds.Height - 2);
				}
			}

			bool selected = DrawItemState.Selected == (e.State & DrawItemState.Selected);
			Color text = selected ? SystemColors.HighlightText : ForeColor;
			Color grey = selected ? SystemColors.HighlightText : SystemColors.GrayText;
			var flags = TextFormatFlags.Left | TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis | TextFormatFlags.NoPrefix | TextFormatFlags.SingleLine;
			int left = bounds.Left + MarkWidth + 4;
			int width = bounds.Width - MarkWidth - 6;
			int line = (bounds.Height - 4) / 3;

			string title = string.Format("{0}  ( x{1} )", item.Display, item.Factor);
			TextRenderer.DrawText(e.Graphics, title, _BoldFont, new Rectangle(left, bounds.Top + 2, width, line), text, flags);
			TextRenderer.DrawText(e.Graphics, item.Ident, Font, new Rectangle(left, bounds.Top + 2 + line, width, line), text, flags);
			TextRenderer.DrawText(e.Graphics, item.Description, Font, new Rectangle(left, bounds.Top + 2 + 2 * line, width, line), grey, flags);

			e.DrawFocusRectangle();
		}

		protected override void OnFontChanged(System.EventArgs e)
		{
			base.OnFontChanged(e);
			_BoldFont.Dispose();
			_BoldFont = new Font(Font, FontStyle.Bold);
		}

		protected override void Dispose(bool disposing)
		{
			base.Dispose(disposing);
			if (disposing)
			{
				_BoldFont.Dispose();
			}
		}
	}
}
