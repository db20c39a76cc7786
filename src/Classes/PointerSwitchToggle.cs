using System.ComponentModel;
using System.Windows.Forms;

namespace Solvonex.Classes
{
	/// <summary>
	/// The lever of a toggle switch: how much of the switch it covers, and the bevel it is drawn with
	/// </summary>
	[Description("The lever of the switch.")]
	public sealed class PointerSwitchToggle : SubClassBase, IPointerSwitchToggle
	{
		private int m_Height;
		private Bevel m_Bevel;

		public PointerSwitchToggle()
		{
			DoCreate();
		}

		protected override void CreateObjects()
		{
			// Bevel has no setter, so this instance is the one the designer fills, serializes and
			// resets for the lever's lifetime.
			m_Bevel = new Bevel();
			AddSubClass(m_Bevel);
		}

		private bool ShouldSerializeHeight() { return PropertyShouldSerialize("Height"); }
		private void ResetHeight() { PropertyReset("Height"); }
		/// <summary>
		/// The lever's height, in percent of the switch's height
		/// </summary>
		[Description("The lever's height, in percent of the switch's height."), RefreshProperties(RefreshProperties.All)]
		public int Height
		{
			get { return m_Height; }
			set { PropertyUpdateDefault("Height", value); if (m_Height != value) { m_Height = value; DoPropertyChange(this, "Height"); } }
		}

		private bool ShouldSerializeBevel() { return ((ISubClassBase)Bevel).ShouldSerialize(); }
		private void ResetBevel() { ((ISubClassBase)Bevel).ResetToDefault(); }
		/// <summary>
		/// Content serialization writes the bevel's own properties into the read-only Bevel rather
		/// than assigning a new object.
		/// </summary>
		[Description("The bevel the lever is drawn with."), DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public Bevel Bevel
		{
			get { return m_Bevel; }
		}

		/// <summary>
		/// Draws the lever's bevel across the draw rectangle
		/// </summary>
		void IPointerSwitchToggle.Draw(PaintArgs p)
		{
			((IBevel)m_Bevel).DrawRange(p, ControlBase.BackColor, Orientation.Horizontal);
		}
	}
}
