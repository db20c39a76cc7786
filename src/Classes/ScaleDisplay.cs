/*
 * Works out and draws the ticks of a scale in two passes. Generate clears and refills the tick
 * list for the range and the space in the paint arguments, then calls the subclass's Layout to
 * place them; Draw later calls DrawScale only when Visible, using the stored items, so Generate
 * must run first. Subclasses supply the range ends, the pixel length and how far a label reaches
 * along the scale. This base picks the major step, either from a fixed count of majors or an
 * automatic round step that keeps end labels apart, and fills minor and mid ticks between majors.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using Solvonex.Types;

namespace Solvonex.Classes
{
	/// <summary>
	/// What a control asks of its scale: generate the ticks for the space it has, draw them, keep values in range
	/// </summary>
	public interface IScaleDisplay : ISubClassBase
	{
		/// <summary>
		/// The owner sets and reads this; the range ends used here come from RangeMin and RangeMax
		/// instead.
		/// </summary>
		ISubClassBase Range { get; set; }
		ScaleTickLabel TickMajor { get; }
		double ValueClamped(double value);
		void Generate(PaintArgs p);
		void Draw(PaintArgs p);
	}

	/// <summary>
	/// A tick the scale has generated, with its label
	/// </summary>
	internal sealed class ScaleTickItem
	{
		/// <summary>
		/// Value is snapped to zero when tiny; Text and TextSize are filled only for label ticks
		/// with TextVisible; TextCenter and TextAngle are left for Layout to set.
		/// </summary>
		public double Value;
		public ScaleTickBase Tick;
		public string Text;
		public SizeF TextSize;
		public PointF TextCenter;
		public float TextAngle;
	}

	/// <summary>
	/// Solvonex's ancestor class for scales: the tick generators, the major, mid and minor ticks, the labels'
	/// formatting and the lines; Generate works out the ticks for a range and the space it has, Draw draws them.
	/// </summary>
	[Description("")]
	public abstract class ScaleDisplay : SubClassBase, IScaleDisplay
	{
		#region Variables
		private ISubClassBase m_Range;
		private ScaleGeneratorAuto m_GeneratorAuto;
		private ScaleGeneratorFixed m_GeneratorFixed;
		private ScaleGeneratorStyle m_GeneratorStyle;
		private ScaleTickLabel m_TickMajor;
		private ScaleTickLabel m_TickMid;
		private ScaleTickBase m_TickMinor;
		private TextFormatDoubleAll m_TextFormatting;
		private double m_StartRefValue;
		private bool m_StartRefEnabled;
		private int m_Margin;
		private double m_TextWidthMinValue;
		private bool m_TextWidthMinAuto;
		private bool m_LineInnerVisible;
		private bool m_LineOuterVisible;
		/// <summary>
		/// Recomputed at the start of each Generate.
		/// </summary>
		private float m_TextWidthMin;
		/// <summary>
		/// Rebuilt by every Generate and read by subclasses through Items; not in value order,
		/// since mid ticks are appended after majors and minors.
		/// </summary>
		private readonly List<ScaleTickItem> m_Items = new List<ScaleTickItem>();
		/// <summary>
		/// One shared format, so measuring and drawing give labels the same size and centring.
		/// </summary>
		private static readonly StringFormat s_Format = CreateFormat();
		#endregion

		protected override void CreateObjects()
		{
			base.CreateObjects();
			m_GeneratorAuto = new ScaleGeneratorAuto();
			AddSubClass(m_GeneratorAuto);
			m_GeneratorFixed = new ScaleGeneratorFixed();
			AddSubClass(m_GeneratorFixed);
			m_TickMajor = new ScaleTickLabel();
			AddSubClass(m_TickMajor);
			m_TickMid = new ScaleTickLabel();
			AddSubClass(m_TickMid);
			m_TickMinor = new ScaleTickBase();
			AddSubClass(m_TickMinor);
			m_TextFormatting = new TextFormatDoubleAll();
			AddSubClass(m_TextFormatting);
		}

		#region Sub-class properties
		private bool ShouldSerializeGeneratorAuto() { return ((ISubClassBase)GeneratorAuto).ShouldSerialize(); }
		private void ResetGeneratorAuto() { ((ISubClassBase)GeneratorAuto).ResetToDefault(); }
		[Description("Settings of the automatic tick generator."), DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public ScaleGeneratorAuto GeneratorAuto { get { return m_GeneratorAuto; } }

		private bool ShouldSerializeGeneratorFixed() { return ((ISubClassBase)GeneratorFixed).ShouldSerialize(); }
		private void ResetGeneratorFixed() { ((ISubClassBase)GeneratorFixed).ResetToDefault(); }
		[Description("Settings of the fixed tick generator."), DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public ScaleGeneratorFixed GeneratorFixed { get { return m_GeneratorFixed; } }

		private bool ShouldSerializeTickMajor() { return ((ISubClassBase)TickMajor).ShouldSerialize(); }
		private void ResetTickMajor() { ((ISubClassBase)TickMajor).ResetToDefault(); }
		[Description("The major ticks and their labels."), DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public ScaleTickLabel TickMajor { get { return m_TickMajor; } }

		private bool ShouldSerializeTickMid() { return ((ISubClassBase)TickMid).ShouldSerialize(); }
		private void ResetTickMid() { ((ISubClassBase)TickMid).ResetToDefault(); }
		[Description("The mid ticks and their labels."), DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public ScaleTickLabel TickMid { get { return m_TickMid; } }

		private bool ShouldSerializeTickMinor() { return ((ISubClassBase)TickMinor).ShouldSerialize(); }
		private void ResetTickMinor() { ((ISubClassBase)TickMinor).ResetToDefault(); }
		[Description("The minor ticks."), DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public ScaleTickBase TickMinor { get { return m_TickMinor; } }

		private bool ShouldSerializeTextFormatting() { return ((ISubClassBase)TextFormatting).ShouldSerialize(); }
		private void ResetTextFormatting() { ((ISubClassBase)TextFormatting).ResetToDefault(); }
		[Description("How the labels are written."), DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public TextFormatDoubleAll TextFormatting { get { return m_TextFormatting; } }
		#endregion

		#region Properties
		private bool ShouldSerializeGeneratorStyle() { return PropertyShouldSerialize("GeneratorStyle"); }
		private void ResetGeneratorStyle() { PropertyReset("GeneratorStyle"); }
		[Description("Which generator places the ticks."), RefreshProperties(RefreshProperties.All)]
		public ScaleGeneratorStyle GeneratorStyle { get { return m_GeneratorStyle; } set { PropertyUpdateDefault("GeneratorStyle", value); if (m_GeneratorStyle != value) { m_GeneratorStyle = value; DoPropertyChange(this, "GeneratorStyle"); } } }

		private bool ShouldSerializeStartRefValue() { return PropertyShouldSerialize("StartRefValue"); }
		private void ResetStartRefValue() { PropertyReset("StartRefValue"); }
		[Description("A value the automatic major ticks step from, when StartRefEnabled."), RefreshProperties(RefreshProperties.All)]
		public double StartRefValue { get { return m_StartRefValue; } set { PropertyUpdateDefault("StartRefValue", value); if (m_StartRefValue != value) { m_StartRefValue = value; DoPropertyChange(this, "StartRefValue"); } } }

		private bool ShouldSerializeStartRefEnabled() { return PropertyShouldSerialize("StartRefEnabled"); }
		private void ResetStartRefEnabled() { PropertyReset("StartRefEnabled"); }
		[Description("Whether the automatic major ticks step from StartRefValue rather than from zero."), RefreshProperties(RefreshProperties.All)]
		public bool StartRefEnabled { get { return m_StartRefEnabled; } set { PropertyUpdateDefault("StartRefEnabled", value); if (m_StartRefEnabled != value) { m_StartRefEnabled = value; DoPropertyChange(this, "StartRefEnabled"); } } }

		private bool ShouldSerializeMargin() { return PropertyShouldSerialize("Margin"); }
		private void ResetMargin() { PropertyReset("Margin"); }
		[Description("Space between the scale's reference edge and its ticks in pixels."), RefreshProperties(RefreshProperties.All)]
		public int Margin { get { return m_Margin; } set { PropertyUpdateDefault("Margin", value); if (m_Margin != value) { m_Margin = value; DoPropertyChange(this, "Margin"); } } }

		private bool ShouldSerializeTextWidthMinValue() { return PropertyShouldSerialize("TextWidthMinValue"); }
		private void ResetTextWidthMinValue() { PropertyReset("TextWidthMinValue"); }
		[Description("The labels take at least the width of this value's text (none when zero)."), RefreshProperties(RefreshProperties.All)]
		public double TextWidthMinValue { get { return m_TextWidthMinValue; } set { PropertyUpdateDefault("TextWidthMinValue", value); if (m_TextWidthMinValue != value) { m_TextWidthMinValue = value; DoPropertyChange(this, "TextWidthMinValue"); } } }

		private bool ShouldSerializeTextWidthMinAuto() { return PropertyShouldSerialize("TextWidthMinAuto"); }
		private void ResetTextWidthMinAuto() { PropertyReset("TextWidthMinAuto"); }
		[Description("The labels take at least the width of the texts of the scale's ends."), RefreshProperties(RefreshProperties.All)]
		public bool TextWidthMinAuto { get { return m_TextWidthMinAuto; } set { PropertyUpdateDefault("TextWidthMinAuto", value); if (m_TextWidthMinAuto != value) { m_TextWidthMinAuto = value; DoPropertyChange(this, "TextWidthMinAuto"); } } }

		private bool ShouldSerializeLineInnerVisible() { return PropertyShouldSerialize("LineInnerVisible"); }
		private void ResetLineInnerVisible() { PropertyReset("LineInnerVisible"); }
		[Description("Whether a line runs along the inner edge of the ticks."), RefreshProperties(RefreshProperties.All)]
		public bool LineInnerVisible { get { return m_LineInnerVisible; } set { PropertyUpdateDefault("LineInnerVisible", value); if (m_LineInnerVisible != value) { m_LineInnerVisible = value; DoPropertyChange(this, "LineInnerVisible"); } } }

		private bool ShouldSerializeLineOuterVisible() { return PropertyShouldSerialize("LineOuterVisible"); }
		private void ResetLineOuterVisible() { PropertyReset("LineOuterVisible"); }
		[Description("Whether a line runs along the outer edge of the ticks."), RefreshProperties(RefreshProperties.All)]
		public bool LineOuterVisible { get { return m_LineOuterVisible; } set { PropertyUpdateDefault("LineOuterVisible", value); if (m_LineOuterVisible != value) { m_LineOuterVisible = value; DoPropertyChange(this, "LineOuterVisible"); } } }

		private bool ShouldSerializeVisible() { return PropertyShouldSerialize("Visible"); }
		private void ResetVisible() { PropertyReset("Visible"); }
		[Description("Whether the scale is drawn."), RefreshProperties(RefreshProperties.All)]
		public new bool Visible { get { return base.Visible; } set { base.Visible = value; } }
		#endregion

		#region Range
		ISubClassBase IScaleDisplay.Range
		{
			get { return m_Range; }
			set { m_Range = value; }
		}

		protected abstract double RangeMin { get; }
		protected abstract double RangeMax { get; }

		/// <summary>
		/// The value brought within the scale's minimum and maximum
		/// </summary>
		public double ValueClamped(double value)
		{
			// The ends are ordered first so a reversed range still clamps: with RangeMin 100 and
			// RangeMax 0, 120 gives 100 and -5 gives 0.
			double min = Math.Min(RangeMin, RangeMax);
			double max = Math.Max(RangeMin, RangeMax);
			return value < min ? min : (value > max ? max : value);
		}
		#endregion

		#region Generate
		internal List<ScaleTickItem> Items { get { return m_Items; } }

		/// <summary>
		/// The widest the labels are taken to be, from TextWidthMinValue and TextWidthMinAuto
		/// </summary>
		protected float TextWidthMin { get { return m_TextWidthMin; } }

		/// <summary>
		/// The length in pixels along which the labels stand
		/// </summary>
		protected abstract float PixelsAlong { get; }

		/// <summary>
		/// How far a label of this size reaches along the scale
		/// </summary>
		protected abstract float TextExtent(SizeF size);

		/// <summary>
		/// Places the generated ticks and labels in the space of the arguments
		/// </summary>
		protected abstract void Layout(PaintArgs p);

		protected abstract void DrawScale(PaintArgs p);

		/// <summary>
		/// Works out the ticks and labels for the range and the space of the arguments
		/// </summary>
		public void Generate(PaintArgs p)
		{
			m_Items.Clear();
			double min = Math.Min(RangeMin, RangeMax);
			double max = Math.Max(RangeMin, RangeMax);
			Graphics g = p.Graphics;
			// A TextWidthMinValue of zero leaves no minimum; TextWidthMinAuto then takes the wider
			// of that and the texts of both range ends.
			m_TextWidthMin = 0;
			if (TextWidthMinValue != 0)
			{
				m_TextWidthMin = Measure(g, TextOf(TextWidthMinValue), TickMajor).Width;
			}
			if (TextWidthMinAuto)
			{
				m_TextWidthMin = Math.Max(m_TextWidthMin, Math.Max(Measure(g, TextOf(min), TickMajor).Width, Measure(g, TextOf(max), TickMajor).Width));
			}
			// When hidden or when both ends are equal no ticks are made, but Layout still runs on
			// the empty list.
			if (Visible && max > min)
			{
				if (GeneratorStyle == ScaleGeneratorStyle.Fixed)
				{
					// MajorCount majors spread evenly from min to max, at least two. For 0 to 100
					// with MajorCount 5, step is 25, giving 0, 25, 50, 75 and 100; a count of 1 or
					// less acts as 2, giving step 100.
					double step = (max - min) / (Math.Max(2, GeneratorFixed.MajorCount) - 1);
					AddTicks(g, min, max, step, min, GeneratorFixed.MinorCount, GeneratorFixed.MidIncluded);
				}
				else
				{
					// A positive DesiredIncrement is used as it stands; otherwise AutoStep picks
					// one from the space available.
					double step = GeneratorAuto.DesiredIncrement > 0 ? GeneratorAuto.DesiredIncrement : AutoStep(g, min, max);
					double reference = StartRefEnabled ? StartRefValue : 0;
					// First major is the smallest multiple of step from the reference at or above
					// min; the 1e-9 keeps a min already on a multiple from moving up one step.
					// With step 20 and min 5, reference 0 gives 20, while StartRefValue 3 gives 3
					// + 1 * 20 = 23.
					double first = reference + Math.Ceiling((min - reference) / step - 1e-9) * step;
					AddTicks(g, min, max, step, first, GeneratorAuto.MinorCount, GeneratorAuto.MidIncluded);
				}
			}
			Layout(p);
		}

		/// <summary>
		/// The round major step that keeps the labels of the ends MinTextSpacing apart along the scale
		/// </summary>
		private double AutoStep(Graphics g, double min, double max)
		{
			double span = max - min;
			// Pixels each major needs: MinTextSpacing, plus the reach of the wider end label when
			// labels show.
			float need = (float)GeneratorAuto.MinTextSpacing;
			if (TickMajor.TextVisible)
			{
				need += Math.Max(TextExtent(Measure(g, TextOf(min), TickMajor)), TextExtent(Measure(g, TextOf(max), TickMajor)));
			}
			// Turns pixels into value units: span 100 over 200 pixels with need 30 gives 15 before
			// rounding. The span / 1000 floor keeps at most about a thousand majors; without
			// pixels the whole span is one step.
			double least = PixelsAlong > 0 ? need * span / PixelsAlong : span;
			return ScaleGeneratorAuto.RoundStep(Math.Max(least, span / 1000));
		}

		private void AddTicks(Graphics g, double min, double max, double step, double first, int minorCount, bool mid)
		{
			// Each major step is cut into MinorCount + 1 parts; k counts those sub-steps from
			// first, and can be negative, so minor ticks below the first major but inside the
			// range are kept too.
			int parts = Math.Max(0, minorCount) + 1;
			double sub = step / parts;
			double eps = sub * 1e-6;
			// The 1e-6 tolerances keep ends that rounding puts just outside the range.
			long kStart = (long)Math.Ceiling((min - first) / sub - 1e-6);
			long kEnd = (long)Math.Floor((max - first) / sub + 1e-6);
			for (long k = kStart; k <= kEnd; k++)
			{
				// C#'s % keeps the sign, so this folds negative k into 0 to parts - 1: with parts
				// 4, k = -1 gives r = 3.
				long r = ((k % parts) + parts) % parts;
				if (r == 0)
				{
					Add(g, first + k * sub, TickMajor, eps);
				}
				else if (!(mid && 2 * r == parts))
				{
					Add(g, first + k * sub, TickMinor, eps);
				}
			}
			if (mid)
			{
				// Mid ticks sit half-way between majors. With step 20, first 20 and range 5 to
				// 100, j runs from -1 to 3, giving 10, 30, 50, 70 and 90.
				long jStart = (long)Math.Ceiling((min - first) / step - 0.5 - 1e-6);
				long jEnd = (long)Math.Floor((max - first) / step - 0.5 + 1e-6);
				for (long j = jStart; j <= jEnd; j++)
				{
					Add(g, first + (j + 0.5) * step, TickMid, eps);
				}
			}
		}

		private void Add(Graphics g, double value, ScaleTickBase tick, double eps)
		{
			ScaleTickItem item = new ScaleTickItem();
			// first + k * sub can leave a tiny remainder where zero is meant; snapping keeps the
			// label from showing it.
			item.Value = Math.Abs(value) < eps ? 0 : value;
			item.Tick = tick;
			// Major and mid ticks can carry labels, and then only when TextVisible; minor ticks
			// never do.
			ScaleTickLabel label = tick as ScaleTickLabel;
			if (label != null && label.TextVisible)
			{
				item.Text = TextOf(item.Value);
				item.TextSize = Measure(g, item.Text, label);
			}
			m_Items.Add(item);
		}

		private string TextOf(double value)
		{
			return TextFormatting.GetText(value);
		}

		private static SizeF Measure(Graphics g, string text, ScaleTickLabel tick)
		{
			return g.MeasureString(text, tick.FontActual, PointF.Empty, s_Format);
		}

		private static StringFormat CreateFormat()
		{
			StringFormat format = (StringFormat)StringFormat.GenericTypographic.Clone();
			format.Alignment = StringAlignment.Center;
			format.LineAlignment = StringAlignment.Center;
			// Centred both ways on the given point, with no wrapping and trailing spaces counted
			// in the measured width.
			format.FormatFlags |= StringFormatFlags.NoWrap | StringFormatFlags.MeasureTrailingSpaces;
			return format;
		}
		#endregion

		#region Draw
		/// <summary>
		/// Draws the generated ticks, labels and lines
		/// </summary>
		public void Draw(PaintArgs p)
		{
			if (Visible)
			{
				DrawScale(p);
			}
		}

		/// <summary>
		/// Draws a label centred on its point, turned by its angle (degrees clockwise on the screen)
		/// </summary>
		internal static void DrawText(PaintArgs p, ScaleTickItem item)
		{
			ScaleTickLabel label = (ScaleTickLabel)item.Tick;
			Brush brush = p.Brush(label.ForeColorActual);
			// Unturned labels are drawn directly at their centre; turned ones are drawn at the
			// origin of a transform moved to the centre and rotated. The saved transform is put
			// back so later drawing is not turned.
			if (item.TextAngle == 0)
			{
				p.Graphics.DrawString(item.Text, label.FontActual, brush, item.TextCenter, s_Format);
				return;
			}
			Matrix m = p.Graphics.Transform;
			p.Graphics.TranslateTransform(item.TextCenter.X, item.TextCenter.Y);
			p.Graphics.RotateTransform(item.TextAngle);
			p.Graphics.DrawString(item.Text, label.FontActual, brush, PointF.Empty, s_Format);
			p.Graphics.Transform = m;
		}

		/// <summary>
		/// The corners of a label's box, turned with it
		/// </summary>
		internal static PointF[] TextCorners(ScaleTickItem item)
		{
			// Each half-size offset from the centre is rotated by TextAngle, with y down the
			// screen. At 90 degrees the top-right offset (w, -h) becomes (h, w), so corners follow
			// the label as DrawText turns it.
			double a = Math2.ToRadians(item.TextAngle);
			float w = item.TextSize.Width / 2, h = item.TextSize.Height / 2;
			float cos = (float)Math.Cos(a), sin = (float)Math.Sin(a);
			PointF[] corners = new PointF[4];
			float[,] d = { { -w, -h }, { w, -h }, { w, h }, { -w, h } };
			for (int i = 0; i < 4; i++)
			{
				corners[i] = new PointF(item.TextCenter.X + d[i, 0] * cos - d[i, 1] * sin, item.TextCenter.Y + d[i, 0] * sin + d[i, 1] * cos);
			}
			return corners;
		}
		#endregion

		public override string ToString()
		{
			return "";
		}
	}
}
