using System;
using System.Collections.Generic;
using System.Globalization;

namespace Norletec.Instruments.Response
{
	/// <summary>
	/// One response of the PID sensor: ident, description, display text and response factor (as
	/// text, '.' decimal). The tag marks an item as equal to or changed from its counterpart in
	/// another list.
	/// </summary>
	public class ResponseItem : ICloneable, IComparable<ResponseItem>
	{
		private enum TagMark
		{
			None,
			Equal,
			Changed,
		}

		private TagMark _Tag;

		public ResponseItem(string ident, string description, string display, string factor)
		{
			Ident = ident;
			Description = description;
			Display = display;
			Factor = factor;
		}

		/// <summary>
		/// A new item with all texts empty.
		/// </summary>
		public static ResponseItem Empty
		{
			get { return new ResponseItem(String.Empty, String.Empty, String.Empty, String.Empty); }
		}

		public string Ident { get; private set; }
		public string Description { get; private set; }
		public string Display { get; private set; }
		public string Factor { get; private set; }

		/// <summary>
		/// True if CheckContent finds nothing to warn about.
		/// </summary>
		public bool IsValid
		{
			get
			{
				List<string> warnings;
				return CheckContent(out warnings);
			}
		}

		/// <summary>
		/// Checks the texts: ident and display text must be given, the factor must be a number
		/// greater than 0. Returns true if all is well; warnings holds one line per fault.
		/// </summary>
		public bool CheckContent(out List<string> warnings)
		{
			warnings = new List<string>();
			if (String.IsNullOrWhiteSpace(Ident))
			{
				warnings.Add("The ident is empty.");
			}
			if (String.IsNullOrWhiteSpace(Display))
			{
				warnings.Add("The display text is empty.");
			}
			double factor;
			if (!Double.TryParse(Factor, NumberStyles.Float, CultureInfo.InvariantCulture, out factor) || 0.0 >= factor)
			{
				warnings.Add("The factor is not a number greater than 0.");
			}
			return 0 == warnings.Count;
		}

		public void ClearTag()
		{
			_Tag = TagMark.None;
		}

		public void SetTagMarkEqual()
		{
			_Tag = TagMark.Equal;
		}

		public void SetTagMarkChanged()
		{
			_Tag = TagMark.Changed;
		}

		public bool IsTagMarkEqual
		{
			get { return TagMark.Equal == _Tag; }
		}

		public bool IsTagMarkChanged
		{
			get { return TagMark.Changed == _Tag; }
		}

		/// <summary>
		/// A copy of the four texts, without the tag.
		/// </summary>
		public object Clone()
		{
			return new ResponseItem(Ident, Description, Display, Factor);
		}

		/// <summary>
		/// Equal content: all four texts are the same (the tag does not count).
		/// </summary>
		public override bool Equals(object obj)
		{
			var other = obj as ResponseItem;
			if (null == other)
			{
				return false;
			}
			return Ident == other.Ident
				&& Description == other.Description
				&& Display == other.Display
				&& Factor == other.Factor;
		}

		public override int GetHashCode()
		{
			return (Ident ?? String.Empty).GetHashCode();
		}

		/// <summary>
		/// Sort order: by display text, then by ident.
		/// </summary>
		public int CompareTo(ResponseItem other)
		{
			int result = String.Compare(Display, other.Display, StringComparison.OrdinalIgnoreCase);
			if (0 == result)
			{
				result = String.CompareOrdinal(Ident, other.Ident);
			}
			return result;
		}
	}
}
