/*
 * Implements a vertical discrete switch slider: an integer Value selects one of the Items, shown
 * as a pointer placed along a vertical scale with optional markers and labels beside it. DoPaint
 * works out the scale's top, bottom and height from the current drawing area and stores them in
 * fields. The mouse handlers read those fields to turn a pointer Y position into an item index, so
 * hit-testing uses the geometry of the most recent paint. Mouse click, drag, wheel and keyboard
 * input each clamp the index into 0..Items.Count-1 before assigning Value.AsInteger. Value's
 * Changing and Changed events are re-raised as ValueBeforeChange and ValueChanged with the control
 * as sender.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using Solvonex.Delegates;
using Solvonex.Types;
using Solvonex.Classes;
using Solvonex.Design;

namespace Solvonex.Instrumentation.Standard
{
/// <summary>
/// Summary description for Switch Slider Control
/// </summary>
[DefaultEvent("ValueChanged")]
[DefaultProperty("Name")]
[ToolboxBitmap(typeof(ToolboxBitmaps.Access), "SwitchSlider.bmp")]
[Editor(typeof(SwitchSliderUITypeEditor), typeof(System.Drawing.Design.UITypeEditor))]
[Description("SwitchSlider")]
[LicenseProvider(typeof(SolvonexLicenseProviderStd))]
[DesignerCategory("code")]
[Designer(typeof(SwitchSliderDesigner))]
public class SwitchSlider : ControlBase
	{
	#region Local Variables
	//License
	private System.ComponentModel.License m_License;

	private ValueInteger m_Value;
	private PointerSlider m_Pointer;
	private ScaleDisplayDiscreetLinear m_ScaleDisplay;
	private UIControlSwitchSlider m_UIControl;
	private ScaleDiscreetItemCollection m_Items;

	/// <summary>
	/// Scale geometry in pixels, written by DoPaint and read by the mouse handlers; index 0 sits at
	/// m_ScaleBottom and the last item at m_ScaleTop.
	/// </summary>
	private int m_ScaleTop;
	private int m_ScaleBottom;
	private int m_ScaleHeight;

	private Rectangle m_InnerRect;
	/// <summary>
	/// Drag anchor: the Y and the index recorded at mouse-down, moved to the current position each
	/// time a drag step changes Value.
	/// </summary>
	private int m_MouseDownY;
	private int m_MouseDownIndex;

	#endregion
	#region Constructor, Destructor

	public SwitchSlider()
		{
		// LicenseManager.Validate throws when no valid license is granted, so an unlicensed
		// control fails during construction, before DoCreate runs.
		m_License = System.ComponentModel.LicenseManager.Validate(typeof(SwitchSlider), this);
		DoCreate();
		}

	~SwitchSlider()
		{
		Dispose(false);
		}

	protected override void Dispose(bool disposing)
		{
		// The license is released and set to null, so later Dispose calls skip it instead of
		// disposing it twice.
		if(m_License != null)
			{
			m_License.Dispose();
			m_License = null;
			}
		base.Dispose(disposing);
		}
	#endregion
	#region Create Objects and Defaults

	protected override void CreateObjects()
		{
		m_Items = new ScaleDiscreetItemCollection(this);

		m_Value = new ValueInteger();
		AddSubClass(Value);
		m_Pointer = new PointerSlider();
		AddSubClass(Pointer);
		m_ScaleDisplay = new ScaleDisplayDiscreetLinear();
		AddSubClass(ScaleDisplay);
		m_UIControl = new UIControlSwitchSlider();
		AddSubClass(UIControl);

		Value.Changing += new ValueIntegerEventHandler(OnValueBeforeChange);
		Value.Changed += new ValueIntegerEventHandler(OnValueChanged);
		}

	protected override void SetDefaults()
		{
		base.SetDefaults();

		Pointer.Style = PointerStyleSlider.Bar;
		Pointer.Color = Color.Empty;
		Pointer.Width = 22;
		Pointer.Height = 11;
		Pointer.TrackStyle = PointerTrackStyle.None;
		Pointer.TrackColor = Color.White;
		Pointer.Indicator.ColorActive = Color.Red;
		Pointer.Indicator.ColorInactive = Color.Black;
		Pointer.Indicator.ColorInactiveAuto = false;

		ScaleDisplay.Visible = true;
		ScaleDisplay.Direction = SideDirection.Right;
		ScaleDisplay.Margin = 3;
		ScaleDisplay.TextActiveFont = null;
		ScaleDisplay.TextInactiveFont = null;
		ScaleDisplay.TextActiveForeColor = Color.Empty;
		ScaleDisplay.TextInactiveForeColor = Color.Empty;
		ScaleDisplay.TextMargin = 3;
		ScaleDisplay.Markers.Style = MarkerStyleLabel.Trapezoid;
		ScaleDisplay.Markers.BevelStyle = BevelStyle.GradiantInOut;
		ScaleDisplay.Markers.Size = 4;
		ScaleDisplay.Markers.Color = Color.Aqua;

		// By default a click jumps straight to the nearest item; DragToDestination instead steps
		// the value by the distance dragged.
		UIControl.MouseControlStyle = MouseControlStyleSwitchSlider.ClickToGoto;
		UIControl.KeyboardEnabled = true;
		UIControl.FocusRectangleShow = true;
		UIControl.MouseWheelEnabled = true;
		}

	public override void LoadingBegin()
		{
 		base.LoadingBegin();
		// Items are emptied when loading starts, so the loaded entries replace the current list
		// instead of being appended to it.
		Items.Clear();
		}

	protected override System.Drawing.Size DefaultSize
		{
		get
			{
			return new System.Drawing.Size(80, 104);
			}
		}

	protected override void SetComponentDefaults()
		{
		Items.Reset();
		}
	#endregion
	#region AutoSize

	/// <summary>
	/// Only the width is computed, and the height component is 0. The width adds the scale margin,
	/// the marker width (2 × Size) when markers are shown, the text margin, the widest label
	/// measured in both fonts, 4 px of padding and the pointer's required width. With Margin 3,
	/// Markers.Size 4, TextMargin 3, a widest label of 30.2 px and a pointer width of 22, the
	/// result is 3+8+3+31+4+22 = 71.
	/// </summary>
	protected override System.Drawing.Size CalculateAutoSize(int innerWidth, int innerHeight)
		{
		SizeF PointerSize = ((IPointerSlider)Pointer).RequiredSize;
		int Width;
		if(ScaleDisplay.Visible)
			{
			Width = ScaleDisplay.Margin;
			if(ScaleDisplay.Markers.Style != MarkerStyleLabel.Hidden)
				Width += ScaleDisplay.Markers.Size * 2;

			Width += ScaleDisplay.TextMargin;

			Graphics GR;
			StringFormat SF;
			GR = CreateGraphics();
			SF = StringFormat.GenericTypographic;
			float W = 0;
			// Each label is measured in both fonts because any item can be drawn as either active
			// or inactive.
			for(int Index = 0; Index < Items.Count; Index++)
				{
				W = Math.Max(W, GR.MeasureString(Items[Index].Text, ScaleDisplay.TextActiveFont, 0, SF).Width);
				W = Math.Max(W, GR.MeasureString(Items[Index].Text, ScaleDisplay.TextInactiveFont, 0, SF).Width);
				}
			GR.Dispose();
			SF.Dispose();
			Width += (int)Math.Ceiling(W);
			}
		else
			{
			Width = 0;
			}
		Width += 4;
		Width += (int)PointerSize.Width;

		return new System.Drawing.Size(Width, 0);
		}

	protected override void ManualSizeFixup(int innerWidth, int innerHeight)
		{
		base.ManualSizeFixup(innerWidth, innerHeight);
		}

	protected override void PropertyChangedHook(object sender, string propertyName)
		{
		// Auto size is recomputed when the control's font changes or when any property of the
		// items, pointer, scale display or markers changes; all of these feed CalculateAutoSize.
		if(sender == this && propertyName == "Font")
			DoAutoSize();

		if(sender == Items)
			DoAutoSize();
		if(sender == Pointer)
			DoAutoSize();
		if(sender == ScaleDisplay)
			DoAutoSize();
		if(sender == ScaleDisplay.Markers)
			DoAutoSize();

		base.PropertyChangedHook(sender, propertyName);
		}
	#endregion
	#region Interface Variables

	private bool ShouldSerializeItems()
		{
		// Returning true makes the designer write Items every time, even when the list matches the
		// defaults that Items.Reset produces.
		return true;
		}

	private void ResetItems()
		{
		Items.Reset();
		}

	[DescriptionAttribute(""), CategoryAttribute("Solvonex"), DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
	public ScaleDiscreetItemCollection Items
		{
		get {return m_Items;}
		}

	[CategoryAttribute("Solvonex")]
	public event ValueIntegerEventHandler ValueChanged;
	[CategoryAttribute("Solvonex")]
	public event ValueIntegerEventHandler ValueBeforeChange;

	private bool ShouldSerializeUIControl()
		{
		return UIControl.ShouldSerialize();
		}

	private void ResetUIControl()
		{
		UIControl.ResetToDefault();
		}

	[DescriptionAttribute("UIControl properties"), CategoryAttribute("Solvonex"), DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
	public UIControlSwitchSlider UIControl
		{
		get {return m_UIControl;}
		}

	private bool ShouldSerializeScaleDisplay()
		{
		return ScaleDisplay.ShouldSerialize();
		}

	private void ResetScaleDisplay()
		{
		ScaleDisplay.ResetToDefault();
		}

	[CategoryAttribute("Solvonex"), DescriptionAttribute(""), DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
	public ScaleDisplayDiscreetLinear ScaleDisplay
		{
		get {return m_ScaleDisplay;}
		}

	private bool ShouldSerializeValue()
		{
		return Value.ShouldSerialize();
		}

	private void ResetValue()
		{
		Value.ResetToDefault();
		}

	[CategoryAttribute("Solvonex"), DesignerSerializationVisibility(DesignerSerializationVisibility.Content), DescriptionAttribute("")]
	public ValueInteger Value
		{
		get {return m_Value;}
		// Only the integer is copied into the existing instance, so m_Value and its
		// Changing/Changed subscriptions stay in place.
		set {m_Value.AsInteger = value.AsInteger;}
		}

	private bool ShouldSerializePointer()
		{
		return Pointer.ShouldSerialize();
		}

	private void ResetPointer()
		{
		Pointer.ResetToDefault();
		}

	[CategoryAttribute("Solvonex"), DesignerSerializationVisibility(DesignerSerializationVisibility.Content), DescriptionAttribute("Pointer Properties.")]
	public PointerSlider Pointer
		{
		get {return m_Pointer;}
		}
	#endregion
	#region Mouse Events

	/// <summary>
	/// Maps a mouse Y to the nearest item index. BlockSize is the pixel spacing between
	/// neighbouring items, and half a block is added before the integer division so the result
	/// rounds to the closest tick. With m_ScaleHeight 80 and 5 items, BlockSize is 20; a click 33
	/// px above m_ScaleBottom gives (33 + 10) / 20 = 2. The result is clamped to the item range,
	/// and with no items the clamp yields -1.
	/// </summary>
	int GetNewIndex(MouseEventArgs e)
		{
		int Index;
		int BlockSize;
		// Both Math.Max guards prevent division by zero when there are fewer than two items or
		// when the scale height is smaller than the item count.
		BlockSize = Math.Max(1, m_ScaleHeight / Math.Max(1, Items.Count - 1));

		Index = (m_ScaleBottom - e.Y + BlockSize / 2) / BlockSize;
		if(Index < 0) Index = 0;
		if(Index >= Items.Count) Index = Items.Count - 1;

		return Index;
		}

	protected override void InternalOnMouseLeft(MouseEventArgs e)
		{
		// IsMouseDown is set first because InternalOnMouseMove, called at the end, does nothing
		// without it.
		IsMouseDown = true;
		Focus();

		m_MouseDownY = e.Y;
		// The press position and the current value become the anchor for DragToDestination
		// stepping.
		m_MouseDownIndex = Value.AsInteger;

		if(UIControl.MouseControlStyle == MouseControlStyleSwitchSlider.ClickToGoto)
			{
			Value.AsInteger = GetNewIndex(e);
			}

		// Running the move logic once here handles the press itself like the first move event.
		InternalOnMouseMove(e);
		}

	protected override void InternalOnMouseMove(MouseEventArgs e)
		{
		if(!IsMouseDown)
			return;

		if(UIControl.MouseControlStyle == MouseControlStyleSwitchSlider.DragToDestination)
			{
			int Index;
			int BlockSize;
			BlockSize = Math.Max(1, m_ScaleHeight / Math.Max(1, Items.Count - 1));

			// Dragging upward (smaller Y) raises the index. Integer division truncates toward
			// zero, so each step needs a whole BlockSize of travel; with BlockSize 20, moving 45
			// px up from the anchor adds 2.
			Index = m_MouseDownIndex + (m_MouseDownY - e.Y) / BlockSize;
			if(Index < 0) Index = 0;
			if(Index >= Items.Count) Index = Items.Count - 1;
			if(Value.AsInteger != Index)
				{
				Value.AsInteger = Index;

				// The anchor moves to the current point after each step, so further travel is
				// measured from where the last change happened and leftover pixels are dropped.
				m_MouseDownY = e.Y;
				m_MouseDownIndex = Value.AsInteger;
				}
			}
		else if(UIControl.MouseControlStyle == MouseControlStyleSwitchSlider.ClickToGoto)
			{
			Value.AsInteger = GetNewIndex(e);
			}
		}

	protected override void InternalOnMouseUp(MouseEventArgs e)
		{
		IsMouseDown = false;
		}
	#endregion
	#region OnLostFocus

	protected override void OnLostFocus(EventArgs e)
		{
		base.OnLostFocus(e);
		}
	#endregion
	#region Key Events

	/// <summary>
	/// Returning true for the arrows, the paging keys, Home and End stops them being used for focus
	/// navigation, so they reach the key-down handler.
	/// </summary>
	protected override bool IsInputKey(Keys keyData)
		{
		switch(keyData)
			{
			case Keys.Left:
				return true;
			case Keys.Right:
				return true;
			case Keys.Down:
				return true;
			case Keys.Up:
				return true;
			case Keys.PageUp:
				return true;
			case Keys.PageDown:
				return true;
			case Keys.Home:
				return true;
			case Keys.End:
				return true;
			}

		return base.IsInputKey (keyData);
		}

	protected override void InternalOnKeyDown(KeyEventArgs e)
		{
		if(!UIControl.KeyboardEnabled) return;
		// With no items there is nothing to select, so Value is set to -1 and the key is otherwise
		// ignored.
		if(Items.Count == 0)
			{
			Value.AsInteger = -1;
			return;
			}

		int Index = Value.AsInteger;
		// Up, Right and PageUp move toward the top item (a higher index); PageUp and PageDown step
		// two items at a time.
		if(e.KeyCode == Keys.PageUp)
			Index = Index + 2;
		else if(e.KeyCode == Keys.Up)
			Index++;
		else if(e.KeyCode == Keys.Right)
			Index++;
		else if(e.KeyCode == Keys.PageDown)
			Index = Index - 2;
		else if(e.KeyCode == Keys.Down)
			Index--;
		else if(e.KeyCode == Keys.Left)
			Index--;
		else if(e.KeyCode == Keys.Home)
			Index = 0;
		else if(e.KeyCode == Keys.End)
			Index = Items.Count - 1;
		else
			return;

		// Keys not listed above have already returned without touching Value. The rest are
		// clamped, so PageUp on the second-last item lands on the last one.
		if(Index < 0) Index = 0;
		if(Index >= Items.Count) Index = Items.Count - 1;
		Value.AsInteger = Index;
		}

	protected override void InternalOnMouseWheel(MouseEventArgs e)
		{
		if(!UIControl.MouseWheelEnabled)
			return;

		int Index = Value.AsInteger;
		// A positive wheel delta moves one item up and any other delta, including zero, moves one
		// down: one step per event, whatever the delta's size.
		if(e.Delta > 0)
			Index++;
		else
			Index--;

		// With no items this clamp leaves Index at -1.
		if(Index < 0) Index = 0;
		if(Index >= Items.Count) Index = Items.Count - 1;
		Value.AsInteger = Index;
		}
	#endregion
	#region Events

	void OnValueChanged(object sender, ValueIntegerEventArgs e)
		{
		if(ValueChanged != null)
			ValueChanged(this, e);
		}

	void OnValueBeforeChange(object sender, ValueIntegerEventArgs e)
		{
		if(ValueBeforeChange != null)
			ValueBeforeChange(this, e);
		}
	#endregion
	#region DoPaint

	protected override void DoPaint(PaintArgs p)
		{
		m_InnerRect = p.DrawRectangleInt;

		int Margin = 0;
		// The margin is half the tallest of the pointer and the two label fonts, plus 2, so the
		// pointer and the top and bottom labels are not clipped; a Pointer.Height of 11 alone
		// gives ceil(5.5) + 2 = 8.
		Margin = Math.Max(Margin, (int)Math.Ceiling(Pointer.Height / 2.0f) + 2);
		Margin = Math.Max(Margin, (int)Math.Ceiling(p.TextSize(ScaleDisplay.TextActiveFont).Height / 2.0f) + 2);
		Margin = Math.Max(Margin, (int)Math.Ceiling(p.TextSize(ScaleDisplay.TextInactiveFont).Height / 2.0f) + 2);

		m_ScaleTop = (int)p.Top + Margin;
		m_ScaleBottom = (int)p.Bottom - Margin;
		m_ScaleHeight = m_ScaleBottom - m_ScaleTop;

		Rectangle PointerRect;
		// With labels on the right, the pointer sits at the left edge, otherwise at the right
		// edge; its rectangle reaches half a margin past the scale at each end.
		if(ScaleDisplay.Direction == SideDirection.Right)
			PointerRect = new Rectangle(2, m_ScaleTop - Margin / 2, Pointer.Width, m_ScaleHeight + Margin);
		else
			PointerRect = new Rectangle((int)p.Right - 2 - Pointer.Width, m_ScaleTop - Margin / 2, Pointer.Width, m_ScaleHeight + Margin);

		// Value is clamped only for drawing; the stored Value is left unchanged.
		int Index = Value.AsInteger;
		if(Index < 0) Index = 0;
		if(Index >= Items.Count) Index = Items.Count - 1;
		int Y;
		// Index 0 is drawn at the bottom and the last item at the top, and multiplying before
		// dividing keeps precision. With a scale from 8 to 96 (height 88), 5 items and Index 2, Y
		// = 96 - 2 * 88 / 4 = 52. A single item is centered.
		if(Items.Count == 1)
			Y = (m_ScaleTop + m_ScaleBottom) / 2;
		else
			Y = m_ScaleBottom - Index * m_ScaleHeight / (Items.Count - 1);
		((IPointerSlider)Pointer).Draw(p, PointerRect, Y, IsMouseDown, ScaleDisplay.Direction);

		StringFormat SF;
		SF = StringFormat.GenericTypographic;
		SF.LineAlignment = StringAlignment.Near;
		SF.Alignment = StringAlignment.Near;

		if(ScaleDisplay.Visible)
			{
			int X;
			for(int Ind = 0; Ind < Items.Count; Ind++)
				{
				Font F;
				Color C;
				// The selected item's label uses the active font and color, and every other label
				// uses the inactive ones.
				if(Ind == Index)
					{
					F = ScaleDisplay.TextActiveFont;
					C = ScaleDisplay.TextActiveForeColor;
					}
				else
					{
					F = ScaleDisplay.TextInactiveFont;
					C = ScaleDisplay.TextInactiveForeColor;
					}


				if(Items.Count < 2)
					Y = (m_ScaleTop + m_ScaleBottom) / 2;
				else
					Y = m_ScaleBottom - Ind * m_ScaleHeight / (Items.Count - 1);
				SizeF TextSize = p.Graphics.MeasureString(Items[Ind].Text, F, 0, SF);

				// Label layout starts just outside the pointer rectangle on the scale side and
				// works outward.
				if(ScaleDisplay.Direction == SideDirection.Right)
					X = PointerRect.Right + 1;
				else
					X = PointerRect.Left - 1;

				if(ScaleDisplay.Markers.Style != MarkerStyleLabel.Hidden)
					{
					Point P;
					if(ScaleDisplay.Direction == SideDirection.Right)
						{
						// The marker point is placed Margin plus Markers.Size away from the
						// pointer edge, mirrored for the left side.
						P = new Point(X + ScaleDisplay.Margin + ScaleDisplay.Markers.Size, Y);
						}
					else
						{
						P = new Point(X - ScaleDisplay.Margin - ScaleDisplay.Markers.Size, Y);
						}
					ScaleDisplay.Markers.Draw(p, P, BackColor);

					// X then skips the margin, the full marker width (2 × Size) and 1 px, so the
					// text starts beyond the marker.
					if(ScaleDisplay.Direction == SideDirection.Right)
						X = X + ScaleDisplay.Margin + 2 * ScaleDisplay.Markers.Size + 1;
					else
						X = X + (-ScaleDisplay.Margin - 2 * ScaleDisplay.Markers.Size - 1);
					}
				RectangleF R;
				// The text is centered vertically on Y; on the left side its width is subtracted
				// so the label ends at the text margin.
				if(ScaleDisplay.Direction == SideDirection.Right)
					R = new RectangleF(X + ScaleDisplay.TextMargin, Y - TextSize.Height / 2, TextSize.Width + 1, TextSize.Height + 1);
				else
					R = new RectangleF(X - ScaleDisplay.TextMargin - TextSize.Width, Y - TextSize.Height / 2, TextSize.Width + 1, TextSize.Height + 1);
				p.Graphics.DrawString(Items[Ind].Text, F, p.Brush(C), R, SF);
				}
			}
		SF.Dispose();

		// The focus rectangle is drawn only when it is enabled and the control has focus.
		if(UIControl.FocusRectangleShow && Focused)
			{
			p.Reset();
			p.DrawFocusRectangle(BackColor);
			}
		}
	#endregion
	}
}
