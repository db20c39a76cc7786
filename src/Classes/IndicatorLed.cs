/*
 * Defines what a Led needs to paint its lamp, and the lamp that does it. On top of Indicator's on
 * and off colours, IndicatorLed keeps a Bevel sub-object, a 3D look, a text and two text colours.
 * SetDefaults relies on CreateObjects having already built and registered the bezel. Draw fits a
 * square in the paint area and draws the bezel ring there. It then shrinks the square by the bezel
 * thickness, fills the lamp in the state colour, adds a highlight for the Hemisphere look, and
 * centres the text in the owning control's font.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using Solvonex.Types;

namespace Solvonex.Classes
{
	/// <summary>
	/// What a Led asks of its indicator
	/// </summary>
	public interface IIndicatorLed
	{
		/// <summary>
		/// Paints into the rectangle of p: lit when active is true, dark otherwise.
		/// </summary>
		void Draw(PaintArgs p, bool active);
	}

	/// <summary>
	/// A lamp in its shape inside a bezel, lit in the active colour or dark in the inactive one, with a text on it.
	/// </summary>
	[Description("The lamp of a Led")]
	public sealed class IndicatorLed : Indicator, IIndicatorLed
	{
		#region variables
		private Bevel m_Bezel;
		private ShapeBasic m_Style;
		private IndicatorStyleLED3D m_Style3D;
		private string m_Text;
		private Color m_TextColorActive;
		private Color m_TextColorInactive;
		#endregion variables

		/// <summary>
		/// After the base objects, creates the bezel and registers it with AddSubClass so it is
		/// handled as a child sub-object.
		/// </summary>
		protected override void CreateObjects()
		{
			base.CreateObjects();
			m_Bezel = new Bevel();
			AddSubClass(m_Bezel);
		}

		protected override void SetDefaults()
		{
			base.SetDefaults();
			// Uses m_Bezel, so CreateObjects must already have run; otherwise this line would
			// dereference null.
			m_Bezel.Visible = true;
		}

		/// <summary>
		/// The explicit interface member forwards to the public Draw, so callers holding either
		/// type reach the same code.
		/// </summary>
		void IIndicatorLed.Draw(PaintArgs p, bool active)
		{
			Draw(p, active);
		}

		#region properties
		/// <summary>
		/// Bezel is serialized as content. Whether it is written, and how it is reset, are left to
		/// the bevel's own ISubClassBase methods rather than the property table.
		/// </summary>
		private bool ShouldSerializeBezel() { return ((ISubClassBase)Bezel).ShouldSerialize(); }
		private void ResetBezel() { ((ISubClassBase)Bezel).ResetToDefault(); }
		[Description("The ring around the lamp."), DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public Bevel Bezel { get { return m_Bezel; } }

		private bool ShouldSerializeStyle() { return PropertyShouldSerialize("Style"); }
		private void ResetStyle() { PropertyReset("Style"); }
		[Description("The shape of the lamp."), RefreshProperties(RefreshProperties.All)]
		public ShapeBasic Style { get { return m_Style; } set { PropertyUpdateDefault("Style", value); if (m_Style != value) { m_Style = value; DoPropertyChange(this, "Style"); } } }

		private bool ShouldSerializeStyle3D() { return PropertyShouldSerialize("Style3D"); }
		private void ResetStyle3D() { PropertyReset("Style3D"); }
		[Description("The 3D look of the lamp."), RefreshProperties(RefreshProperties.All)]
		public IndicatorStyleLED3D Style3D { get { return m_Style3D; } set { PropertyUpdateDefault("Style3D", value); if (m_Style3D != value) { m_Style3D = value; DoPropertyChange(this, "Style3D"); } } }

		private bool ShouldSerializeText() { return PropertyShouldSerialize("Text"); }
		private void ResetText() { PropertyReset("Text"); }
		[Description("The text drawn on the lamp."), RefreshProperties(RefreshProperties.All)]
		public string Text { get { return m_Text; } set { PropertyUpdateDefault("Text", value); if (m_Text != value) { m_Text = value; DoPropertyChange(this, "Text"); } } }

		private bool ShouldSerializeTextColorActive() { return PropertyShouldSerialize("TextColorActive"); }
		private void ResetTextColorActive() { PropertyReset("TextColorActive"); }
		[Description("The colour of the text when the lamp is on."), RefreshProperties(RefreshProperties.All)]
		public Color TextColorActive { get { return m_TextColorActive; } set { PropertyUpdateDefault("TextColorActive", value); if (m_TextColorActive != value) { m_TextColorActive = value; DoPropertyChange(this, "TextColorActive"); } } }

		private bool ShouldSerializeTextColorInactive() { return PropertyShouldSerialize("TextColorInactive"); }
		private void ResetTextColorInactive() { PropertyReset("TextColorInactive"); }
		[Description("The colour of the text when the lamp is off."), RefreshProperties(RefreshProperties.All)]
		public Color TextColorInactive { get { return m_TextColorInactive; } set { PropertyUpdateDefault("TextColorInactive", value); if (m_TextColorInactive != value) { m_TextColorInactive = value; DoPropertyChange(this, "TextColorInactive"); } } }
		#endregion properties

		#region drawing
		/// <summary>
		/// Draws the bezel, the lamp in its state colour with its 3D look, and the text, centred in the draw rectangle
		/// </summary>
		public void Draw(PaintArgs p, bool active)
		{
			// Circle: the largest square in the middle of the rectangle
			float size = Math.Min(p.Width, p.Height);
			// Centres the square: for a 100 by 60 area at (10,10), size is 60 and r is
			// (30,10,60,60).
			RectangleF r = new RectangleF(p.Left + (p.Width - size) / 2, p.Top + (p.Height - size) / 2, size, size);
			// A zero or negative width or height draws nothing.
			if (size <= 0)
			{
				return;
			}
			if (m_Bezel.Visible && m_Bezel.Thickness > 0)
			{
				DrawBezel(p, r);
				// The lamp sits inside the ring: a 60 pixel square with thickness 4 leaves a 52
				// pixel square.
				r.Inflate(-m_Bezel.Thickness, -m_Bezel.Thickness);
			}
			// A bezel at least half as thick as the square leaves no room for the lamp, so drawing
			// stops after the ring.
			if (r.Width <= 0)
			{
				return;
			}
			// GetStateColor goes through ColorInactive, so ColorInactiveAuto is honoured here.
			Color color = GetStateColor(active);
			p.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
			p.Graphics.FillEllipse(p.Brush(color), r);
			// The highlight is a smaller ellipse toward the top left. For a 52 pixel lamp it
			// starts 7.8 pixels in and is 20.8 across. It fades from partly opaque white at its
			// centre to fully transparent at its edge.
			if (m_Style3D == IndicatorStyleLED3D.Hemisphere)
			{
				// The light caught on the upper left of the dome
				RectangleF shine = new RectangleF(r.Left + r.Width * 0.15f, r.Top + r.Height * 0.15f, r.Width * 0.4f, r.Height * 0.4f);
				using (GraphicsPath path = new GraphicsPath())
				{
					path.AddEllipse(shine);
					using (PathGradientBrush brush = new PathGradientBrush(path))
					{
						brush.CenterColor = Color.FromArgb(180, Color.White);
						brush.SurroundColors = new Color[] { Color.FromArgb(0, Color.White) };
						p.Graphics.FillEllipse(brush, shine);
					}
				}
			}
			// Text is skipped when it is null or empty, or when there is no owning control to
			// supply a font.
			if (!string.IsNullOrEmpty(m_Text) && ControlBase != null)
			{
				using (StringFormat format = new StringFormat())
				{
					format.Alignment = StringAlignment.Center;
					format.LineAlignment = StringAlignment.Center;
					p.Graphics.DrawString(m_Text, ControlBase.Font, p.Brush(active ? m_TextColorActive : m_TextColorInactive), r, format);
				}
			}
		}

		/// <summary>
		/// The ring of the bezel in its face colour (the control's back colour when empty): lit from the upper left
		/// when raised, from the lower right when lowered, plain when flat, lighter in the middle for GradiantInOut
		/// </summary>
		private void DrawBezel(PaintArgs p, RectangleF r)
		{
			// The face colour falls back in order: the bezel's own colour, then the owning
			// control's back colour, then p.Color.
			Color face = !m_Bezel.Color.IsEmpty ? m_Bezel.Color : ControlBase != null ? ControlBase.BackColor : p.Color;
			Color light = PaintArgs.Lighten3(face);
			Color dark = PaintArgs.Darken4(face);
			using (GraphicsPath ring = new GraphicsPath())
			{
				ring.AddEllipse(r);
				// The inner ellipse is added to the same path, and the path's default alternate
				// fill leaves the overlap empty, which makes a ring. When the inner width is not
				// positive, the whole disc is filled.
				RectangleF inner = RectangleF.Inflate(r, -m_Bezel.Thickness, -m_Bezel.Thickness);
				if (inner.Width > 0)
				{
					ring.AddEllipse(inner);
				}
				Brush brush;
				// Raised runs the 45 degree gradient from light at the top left to dark at the
				// bottom right; Lowered reverses it.
				if (m_Bezel.Style == BevelStyle.Raised)
				{
					brush = new LinearGradientBrush(r, light, dark, 45f);
				}
				else if (m_Bezel.Style == BevelStyle.Lowered)
				{
					brush = new LinearGradientBrush(r, dark, light, 45f);
				}
				else if (m_Bezel.Style == BevelStyle.GradiantInOut)
				{
					// Both end colours are dark. InterpolationColors then replaces them with dark,
					// light, dark, so the band is lightest halfway along the diagonal.
					LinearGradientBrush gradient = new LinearGradientBrush(r, dark, dark, 45f);
					ColorBlend blend = new ColorBlend(3);
					blend.Colors = new Color[] { dark, light, dark };
					blend.Positions = new float[] { 0f, 0.5f, 1f };
					gradient.InterpolationColors = blend;
					brush = gradient;
				}
				else
				{
					// Flat and any other style fill with the plain face colour.
					brush = new SolidBrush(face);
				}
				// Disposes whichever brush was chosen.
				using (brush)
				{
					p.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
					p.Graphics.FillPath(brush, ring);
				}
			}
		}
		#endregion drawing
	}
}
