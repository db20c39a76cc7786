using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Solvonex.Classes
{
	/// <summary>
	/// Ancestor of the edit controls: a text box filling the inner rectangle that the user types into
	/// </summary>
	/// <remarks>
	/// <para>The text box's mouse buttons reach the control's mouse events, and its keys reach InternalOnKeyPress/KeyDown/KeyUp (and the control's key events) first; setting e.Handled there refuses the key.</para>
	/// <para>UpdateText shows the value as text; UpdateValue takes the typed text into the value, on Enter or, with UpdateOnLostFocus, when the text box loses the focus.</para>
	/// </remarks>
	[ToolboxItem(false), DesignerCategory("code")]
	public abstract class EditBase : ControlBase
	{
		#region Members
		private TextBox m_TextBox;
		private bool m_UpdateOnLostFocus;
		#endregion

		#region Constructors
		protected EditBase()
		{
			// Auto-size off lets the text box take any height. With it on, a single-line text box
			// keeps the height its font gives and would not fill InnerRectangle.
			m_TextBox = new TextBox();
			m_TextBox.AutoSize = false;
			// Key and mouse events of the text box are passed on to the control, because the text
			// box covers the control's inner area and receives them instead.
			m_TextBox.KeyPress += new KeyPressEventHandler(TextBoxKeyPress);
			m_TextBox.KeyDown += new KeyEventHandler(TextBoxKeyDown);
			m_TextBox.KeyUp += new KeyEventHandler(TextBoxKeyUp);
			m_TextBox.LostFocus += new EventHandler(TextBoxLostFocus);
			m_TextBox.MouseDown += new MouseEventHandler(TextBoxMouseDown);
			m_TextBox.MouseUp += new MouseEventHandler(TextBoxMouseUp);
			Controls.Add(m_TextBox);
		}
		#endregion

		#region Creation
		protected override void SetDefaults()
		{
			base.SetDefaults();
			BorderStyle = BorderStyle.Fixed3D;
			// 32767 is the TextBox's own default limit.
			MaxLength = 32767;
			ReadOnly = false;
			TextAlign = HorizontalAlignment.Left;
			UpdateOnLostFocus = false;
		}

		/// <summary>
		/// A new control shows its value
		/// </summary>
		protected override void SetComponentDefaults()
		{
			base.SetComponentDefaults();
			// Called after the base defaults, so the text box shows the value as the defaults left
			// it.
			UpdateText();
		}
		#endregion

		#region Virtual Value Setting Methods
		/// <summary>
		/// Shows the value as text in the text box
		/// </summary>
		protected virtual void UpdateText()
		{
		}

		/// <summary>
		/// Takes the typed text into the value
		/// </summary>
		protected virtual void UpdateValue()
		{
		}
		#endregion

		#region Properties
		/// <summary>
		/// The text in the text box
		/// </summary>
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public override string Text
		{
			// The control's own Text is never used; the text lives only in the text box.
			get { return m_TextBox.Text; }
			set { m_TextBox.Text = value; }
		}

		public override Color BackColor
		{
			get { return m_TextBox.BackColor; }
			// Both are set: the control's colour shows in the border area around the text box, and
			// the text box's colour shows under the text.
			set { base.BackColor = value; m_TextBox.BackColor = value; }
		}

		public override Color ForeColor
		{
			get { return m_TextBox.ForeColor; }
			set { base.ForeColor = value; m_TextBox.ForeColor = value; }
		}

		private bool ShouldSerializeBorderStyle() { return PropertyShouldSerialize("BorderStyle"); }
		private void ResetBorderStyle() { PropertyReset("BorderStyle"); }
		[Category("Solvonex"), Description("The border of the text box."), RefreshProperties(RefreshProperties.All)]
		public BorderStyle BorderStyle
		{
			get { return m_TextBox.BorderStyle; }
			set
			{
				// Called before the equality check, so it runs even when the value is unchanged.
				PropertyUpdateDefault("BorderStyle", value);
				// Only a real change raises DoPropertyChange and so PropertyChangedHook.
				if (m_TextBox.BorderStyle != value)
				{
					m_TextBox.BorderStyle = value;
					DoPropertyChange(this, "BorderStyle");
				}
			}
		}

		private bool ShouldSerializeMaxLength() { return PropertyShouldSerialize("MaxLength"); }
		private void ResetMaxLength() { PropertyReset("MaxLength"); }
		[Category("Solvonex"), Description("The most characters the user can type."), RefreshProperties(RefreshProperties.All)]
		public int MaxLength
		{
			get { return m_TextBox.MaxLength; }
			set
			{
				PropertyUpdateDefault("MaxLength", value);
				if (m_TextBox.MaxLength != value)
				{
					m_TextBox.MaxLength = value;
					DoPropertyChange(this, "MaxLength");
				}
			}
		}

		private bool ShouldSerializeReadOnly() { return PropertyShouldSerialize("ReadOnly"); }
		private void ResetReadOnly() { PropertyReset("ReadOnly"); }
		[Category("Solvonex"), Description("True when the user cannot type."), RefreshProperties(RefreshProperties.All)]
		public bool ReadOnly
		{
			get { return m_TextBox.ReadOnly; }
			set
			{
				PropertyUpdateDefault("ReadOnly", value);
				if (m_TextBox.ReadOnly != value)
				{
					m_TextBox.ReadOnly = value;
					DoPropertyChange(this, "ReadOnly");
				}
			}
		}

		private bool ShouldSerializeTextAlign() { return PropertyShouldSerialize("TextAlign"); }
		private void ResetTextAlign() { PropertyReset("TextAlign"); }
		[Category("Solvonex"), Description("The alignment of the text."), RefreshProperties(RefreshProperties.All)]
		public HorizontalAlignment TextAlign
		{
			get { return m_TextBox.TextAlign; }
			set
			{
				PropertyUpdateDefault("TextAlign", value);
				if (m_TextBox.TextAlign != value)
				{
					m_TextBox.TextAlign = value;
					DoPropertyChange(this, "TextAlign");
				}
			}
		}

		private bool ShouldSerializeUpdateOnLostFocus() { return PropertyShouldSerialize("UpdateOnLostFocus"); }
		private void ResetUpdateOnLostFocus() { PropertyReset("UpdateOnLostFocus"); }
		[Category("Solvonex"), Description("Takes the typed text into the value when the control loses the focus, not only on Enter."), RefreshProperties(RefreshProperties.All)]
		public bool UpdateOnLostFocus
		{
			get { return m_UpdateOnLostFocus; }
			set
			{
				PropertyUpdateDefault("UpdateOnLostFocus", value);
				if (m_UpdateOnLostFocus != value)
				{
					m_UpdateOnLostFocus = value;
					DoPropertyChange(this, "UpdateOnLostFocus");
				}
			}
		}

		/// <summary>
		/// The start of the selected text
		/// </summary>
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public int SelectionStart
		{
			get { return m_TextBox.SelectionStart; }
			set { m_TextBox.SelectionStart = value; }
		}

		/// <summary>
		/// The number of characters selected
		/// </summary>
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public int SelectionLength
		{
			get { return m_TextBox.SelectionLength; }
			set { m_TextBox.SelectionLength = value; }
		}
		#endregion

		#region Methods
		/// <summary>
		/// Selects all the text
		/// </summary>
		public void SelectAll()
		{
			m_TextBox.SelectAll();
		}
		#endregion

		#region Sizes
		/// <summary>
		/// With auto-size, the height is that of a text box of the font and border
		/// </summary>
		protected override Size CalculateAutoSize(int innerWidth, int innerHeight)
		{
			// Only the height comes from the text box. PreferredHeight grows with the font and the
			// border style.
			return new Size(0, m_TextBox.PreferredHeight);
		}

		/// <summary>
		/// A change of font, border or border style sizes the control and its text box anew
		/// </summary>
		protected override void PropertyChangedHook(object sender, string propertyName)
		{
			// Auto-size first, so InnerRectangle already has the new size when it is given to the
			// text box.
			DoAutoSize();
			m_TextBox.Bounds = InnerRectangle;
			base.PropertyChangedHook(sender, propertyName);
		}

		protected override void OnLayout(LayoutEventArgs levent)
		{
			base.OnLayout(levent);
			// Refit after every layout, so a resize of the control resizes the text box.
			m_TextBox.Bounds = InnerRectangle;
		}
		#endregion

		#region Text box events
		private void TextBoxKeyPress(object sender, KeyPressEventArgs e)
		{
			// The same args object is passed on, so a handler that sets e.Handled refuses the key
			// in the text box as well.
			OnKeyPress(e);
		}

		private void TextBoxKeyDown(object sender, KeyEventArgs e)
		{
			OnKeyDown(e);
		}

		private void TextBoxKeyUp(object sender, KeyEventArgs e)
		{
			OnKeyUp(e);
		}

		private MouseEventArgs ToControl(MouseEventArgs e)
		{
			// Text box coordinates become control coordinates by adding the text box's offset. A
			// click at (10, 5) in a text box placed at (2, 2) becomes (12, 7).
			return new MouseEventArgs(e.Button, e.Clicks, e.X + m_TextBox.Left, e.Y + m_TextBox.Top, e.Delta);
		}

		private void TextBoxMouseDown(object sender, MouseEventArgs e)
		{
			OnMouseDown(ToControl(e));
		}

		private void TextBoxMouseUp(object sender, MouseEventArgs e)
		{
			OnMouseUp(ToControl(e));
		}

		private void TextBoxLostFocus(object sender, EventArgs e)
		{
			// Without UpdateOnLostFocus, leaving the control keeps the typed text without taking
			// it into the value.
			if (m_UpdateOnLostFocus)
			{
				UpdateValue();
			}
		}

		protected override void OnGotFocus(EventArgs e)
		{
			base.OnGotFocus(e);
			// The focus moves on to the text box, so keystrokes reach the text box rather than the
			// control.
			m_TextBox.Focus();
		}
		#endregion
	}
}
