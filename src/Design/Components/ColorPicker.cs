using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Solvonex.Design.Components
{
	/// <summary>
	/// Which colours the picker offers: with Panel, any colour of the colour dialog; with PanelWithoutCustom, the
	/// named colours alone
	/// </summary>
	public enum ColorPickerStyle
	{
		Panel,
		PanelWithoutCustom
	}

	/// <summary>
	/// A button of an editor page that shows its Color and lets the user choose another
	/// </summary>
	[ToolboxItem(false)]
	public class ColorPicker : Button
	{
		private Color m_Color = Color.Empty;
		private ColorPickerStyle m_Style;

		public ColorPicker()
		{
			Size = new Size(121, 21);
		}

		public Color Color
		{
			get { return m_Color; }
			set
			{
				m_Color = value;
				// The text is "(none)", a colour name, or the RGB as six hex digits with alpha
				// masked off. For example, ARGB 0x80FF8000 gives "#FF8000".
				Text = value.IsEmpty ? "(none)" : (value.IsNamedColor ? value.Name : "#" + (value.ToArgb() & 0xFFFFFF).ToString("X6"));
				Invalidate();
			}
		}

		[DefaultValue(ColorPickerStyle.Panel)]
		public ColorPickerStyle Style
		{
			get { return m_Style; }
			set { m_Style = value; }
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			// A square inset by 4 pixels, e.g. 13x13 at the default height of 21.
			Rectangle swatch = new Rectangle(4, 4, Height - 8, Height - 8);
			if (!m_Color.IsEmpty)
			{
				using (SolidBrush brush = new SolidBrush(m_Color))
				{
					e.Graphics.FillRectangle(brush, swatch);
				}
			}
			// The outline is drawn even with no colour, so the swatch stays visible.
			e.Graphics.DrawRectangle(SystemPens.ControlDark, swatch);
		}

		protected override void OnClick(EventArgs e)
		{
			base.OnClick(e);
			using (ColorDialog dialog = new ColorDialog())
			{
				dialog.Color = m_Color;
				// Only Panel lets the dialog open its custom-colour part.
				dialog.AllowFullOpen = m_Style == ColorPickerStyle.Panel;
				if (dialog.ShowDialog(this) == DialogResult.OK)
				{
					Color = dialog.Color;
				}
			}
		}
	}
}
