using System.ComponentModel;
using System.Drawing;

namespace Solvonex.Classes
{
	/// <summary>
	/// A position of a discreet scale: its label, and where the scale last laid the label out
	/// </summary>
	[DefaultProperty("Text"), TypeConverter(typeof(CollectionItemConverter))]
	public class ScaleDiscreetItem : SubClassBase
	{
		private string m_Text;
		private RectangleF m_TextRectangle;

		public ScaleDiscreetItem()
		{
			DoCreate();
		}

		public ScaleDiscreetItem(string text) : this()
		{
			// Sets the field directly, so the initial label records no default and raises no
			// change.
			m_Text = text;
		}

		private bool ShouldSerializeText() { return PropertyShouldSerialize("Text"); }
		private void ResetText() { PropertyReset("Text"); }
		/// <summary>
		/// The label of the position
		/// </summary>
		[Category("Solvonex"), Description("The label of the position.")]
		public string Text
		{
			get { return m_Text; }
			set { PropertyUpdateDefault("Text", value); if (m_Text != value) { m_Text = value; DoPropertyChange(this, "Text"); } }
		}

		/// <summary>
		/// Where the label was last laid out, in the control's drawing
		/// </summary>
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public RectangleF TextRectangle
		{
			get { return m_TextRectangle; }
			// A plain field: hidden and not serialized, and writing it raises no change.
			set { m_TextRectangle = value; }
		}

		public override string ToString()
		{
			// Null when the position has no label.
			return m_Text;
		}
	}

	/// <summary>
	/// The positions of a discreet scale, first to last, with their labels
	/// </summary>
	public class ScaleDiscreetItemCollection : CollectionBase
	{
		public ScaleDiscreetItemCollection(IControlBase controlBase) : base(controlBase)
		{
		}

		public ScaleDiscreetItem this[int index]
		{
			get { return (ScaleDiscreetItem)List[index]; }
			set { List[index] = value; }
		}

		public int Add(ScaleDiscreetItem value)
		{
			return List.Add(value);
		}

		/// <summary>
		/// Adds a position with that label
		/// </summary>
		public int Add(string text)
		{
			return Add(new ScaleDiscreetItem(text));
		}

		/// <summary>
		/// Restores the three positions a new switch has: Off, Low and High
		/// </summary>
		public override void Reset()
		{
			// Clearing first means Reset always leaves exactly these three, at indexes 0, 1 and 2.
			Clear();
			Add("Off");
			Add("Low");
			Add("High");
		}
	}
}
