using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.ComponentModel.Design.Serialization;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using Solvonex.Types;

namespace Solvonex.Classes
{
	/// <summary>
	/// Solvonex's ancestor class for all instrument controls
	/// </summary>
	/// <remarks>
	/// <para>The control's properties are grouped in sub-classes (AddSubClass), each shown as one foldable property in the category Solvonex.</para>
	/// <para>DoCreate creates the sub-classes (CreateObjects) and then sets their defaults (SetDefaults, SetComponentDefaults); what is set
	/// while setting defaults is what ShouldSerialize compares with and Reset restores.</para>
	/// </remarks>
	[
	DesignerSerializer(typeof(Solvonex.Design.ControlBaseSerializer), typeof(CodeDomSerializer)),
	Description("Solvonex's ancestor class for all instrument controls."),
	ToolboxItem(false),
	DesignerCategory("code")
	]
	public abstract class ControlBase : Control, IControlBase
	{
		private bool m_Loading;
		private bool m_Creating;
		private bool m_SettingDefaults;
		private bool m_UserGenerated;
		private bool m_DefaultReadBack;
		private bool m_FreezeAutoSize;
		private bool m_InAutoSize;
		private bool m_AutoSize = true;
		private RotationQuad m_Rotation;
		private SubClassBaseCollection m_SubClassList;
		private readonly PropertyDefaults m_Defaults;
		private BorderControl m_Border;
		private Timer m_AnimationTimer;
		private bool m_IsMouseDown;
		private bool m_IsKeyDown;
		private int m_MouseDownX;
		private int m_MouseDownY;

		protected ControlBase()
		{
			// This is created first because every property setter, including those run by
			// DoCreate, records its default through it.
			m_Defaults = new PropertyDefaults(this);
			// Painting is double-buffered and the whole control is repainted on each resize.
			// Selectable lets the control take focus, so it receives key events.
			SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.Selectable, true);
		}

		#region IControlBase
		bool IControlBase.FreezeAutoSize { get { return m_FreezeAutoSize; } set { m_FreezeAutoSize = value; } }
		bool IControlBase.DefaultReadBack { get { return DefaultReadBack; } set { DefaultReadBack = value; } }
		Color IControlBase.BackColor { get { return BackColor; } }
		Color IControlBase.ForeColor { get { return ForeColor; } }
		Font IControlBase.Font { get { return Font; } }
		void IControlBase.SetComponentDefaults() { SetComponentDefaults(); }
		void IControlBase.ForceDesignerChange() { ForceDesignerChange(); }
		void IControlBase.DoAutoSize() { DoAutoSize(); }
		void IControlBase.DoAutoSizeSpecialOffset(int specialOffset) { DoAutoSizeSpecialOffset(specialOffset); }
		void IControlBase.DoPropertyChange(object sender, string propertyName) { DoPropertyChange(sender, propertyName); }
		#endregion

		#region Creation
		protected void DoCreate()
		{
			m_Creating = true;
			m_DefaultReadBack = false;
			try
			{
				// The border is the first sub-class and exists before CreateObjects, so derived
				// classes, Frame and OnPaint can rely on it.
				m_Border = new BorderControl();
				AddSubClass(m_Border);
				CreateObjects();
			}
			finally
			{
				m_Creating = false;
			}

			m_SettingDefaults = true;
			try
			{
				// Every value set in these calls is recorded as a default, because
				// PropertyUpdateDefault is told the control is setting defaults.
				// SetComponentDefaults runs after SetDefaults, so its values win.
				SetDefaults();
				SetComponentDefaults();
			}
			finally
			{
				m_SettingDefaults = false;
			}
			// This is the only auto-size during creation, because DoAutoSize returns early while
			// the control is creating or setting defaults.
			DoAutoSize();
		}

		/// <summary>
		/// Virtual Method, Allows inherited classes to create their sub classes
		/// </summary>
		protected virtual void CreateObjects()
		{
		}

		/// <summary>
		/// virtual method: Allows inheriting control to setup all default sub properties
		/// </summary>
		protected virtual void SetDefaults()
		{
			// These values are recorded as the defaults for Rotation and AutoSize.
			Rotation = RotationQuad.None;
			AutoSize = true;
		}

		/// <summary>
		/// Virtual method: the settings a new component gets, such as its items and its text
		/// </summary>
		protected virtual void SetComponentDefaults()
		{
		}

		/// <summary>
		/// Adds a sub-class to this control
		/// </summary>
		protected void AddSubClass(ISubClassBase value)
		{
			if (m_SubClassList == null)
			{
				m_SubClassList = new SubClassBaseCollection();
			}
			m_SubClassList.Add(value);
			value.ControlBase = this;
		}
		#endregion

		#region State
		[Browsable(false)]
		public bool Loading { get { return m_Loading; } }

		[Browsable(false)]
		public bool Creating { get { return m_Creating; } }

		[Browsable(false)]
		public bool SettingDefaults { get { return m_SettingDefaults; } }

		[Browsable(false)]
		public bool Designing { get { return DesignMode; } }

		[Browsable(false)]
		public bool UserGenerated { get { return m_UserGenerated; } }

		[Browsable(false)]
		public EventSource EventSource
		{
			get { return m_UserGenerated ? EventSource.User : EventSource.Programmatically; }
		}

		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		protected bool DefaultReadBack
		{
			get { return m_DefaultReadBack; }
			set
			{
				// The flag is passed on to every sub-class added so far.
				m_DefaultReadBack = value;
				if (m_SubClassList != null)
				{
					foreach (ISubClassBase c in m_SubClassList)
					{
						c.DefaultReadBack = value;
					}
				}
			}
		}

		/// <summary>
		/// This is required for loading value in the InitializeComponent method
		/// </summary>
		public virtual void LoadingBegin()
		{
			m_Loading = true;
		}

		/// <summary>
		/// This is required for loading value in the InitializeComponent method
		/// </summary>
		public virtual void LoadingEnd()
		{
			// The flag is cleared first. Otherwise DoAutoSize, which skips while loading, would do
			// nothing.
			m_Loading = false;
			Loaded();
			DoAutoSize();
			Invalidate();
		}

		/// <summary>
		/// Virtual method, Allows inherited classes to provide additional setup once all properties have been loaded
		/// </summary>
		protected virtual void Loaded()
		{
		}
		#endregion

		#region Property changes and defaults
		/// <summary>
		/// Invokes the virtual PropertyChangedHook method and repaints. Is called by the various sub-classes when their property changes
		/// </summary>
		protected void DoPropertyChange(object sender, string propertyName)
		{
			// While the control is creating or setting defaults, there is neither a hook call nor
			// a repaint.
			if (m_Creating || m_SettingDefaults)
			{
				return;
			}
			PropertyChangedHook(sender, propertyName);
			Invalidate();
		}

		/// <summary>
		/// Virtual method to perform commands when properties change
		/// </summary>
		protected virtual void PropertyChangedHook(object sender, string propertyName)
		{
		}

		protected void PropertyUpdateDefault(string propertyName, object value)
		{
			// The third argument is true while creating or setting defaults. That is when a value
			// counts as the default.
			m_Defaults.Update(propertyName, value, m_SettingDefaults || m_Creating);
		}

		protected bool PropertyShouldSerialize(string propertyName)
		{
			return m_Defaults.ShouldSerialize(propertyName, m_Defaults.Read(propertyName));
		}

		protected void PropertyReset(string propertyName)
		{
			m_Defaults.Reset(propertyName);
		}

		/// <summary>
		/// Tells the designer that the control changed, so that it is saved
		/// </summary>
		protected void ForceDesignerChange()
		{
			IComponentChangeService service = (IComponentChangeService)GetService(typeof(IComponentChangeService));
			if (service != null)
			{
				service.OnComponentChanged(this, null, null, null);
			}
		}

		/// <summary>
		/// Throws an exception, except while the designer loads the control, where a wrong value is left as it is
		/// </summary>
		protected void ThrowStreamingSafeException(string message)
		{
			// While loading, a wrong value passes without an exception.
			if (!m_Loading)
			{
				throw new ArgumentException(message);
			}
		}
		#endregion

		#region Common properties
		[RefreshProperties(RefreshProperties.All)]
		public new Font Font
		{
			get { return base.Font; }
			set
			{
				if (!GPFunctions.Equals(base.Font, value))
				{
					base.Font = value;
					DoPropertyChange(this, "Font");
				}
			}
		}

		private bool ShouldSerializeRotation() { return PropertyShouldSerialize("Rotation"); }
		private void ResetRotation() { PropertyReset("Rotation"); }
		/// <summary>
		/// Turns the drawing of the control in quarter turns
		/// </summary>
		[Category("Solvonex"), Description("Rotation of the control's drawing."), RefreshProperties(RefreshProperties.All)]
		public RotationQuad Rotation
		{
			get { return m_Rotation; }
			set
			{
				PropertyUpdateDefault("Rotation", value);
				if (m_Rotation != value)
				{
					// Turned is read before the assignment, so a swap happens only when the number
					// of quarter turns changes parity. For example, None to Rotate90 turns 200 x
					// 50 into 50 x 200, but None to Rotate180 keeps the size. A loaded or created
					// Size is kept as it is.
					bool turned = Turned;
					m_Rotation = value;
					if (turned != Turned && !m_Loading && !m_Creating)
					{
						Size = new Size(Height, Width);
					}
					DoPropertyChange(this, "Rotation");
				}
			}
		}

		private bool ShouldSerializeAutoSize() { return PropertyShouldSerialize("AutoSize"); }
		private void ResetAutoSize() { PropertyReset("AutoSize"); }
		/// <summary>
		/// Sizes the control to what it draws
		/// </summary>
		[Category("Solvonex"), Browsable(true), EditorBrowsable(EditorBrowsableState.Always), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible), RefreshProperties(RefreshProperties.All), DefaultValue(true)]
		public override bool AutoSize
		{
			get { return m_AutoSize; }
			set
			{
				PropertyUpdateDefault("AutoSize", value);
				if (m_AutoSize != value)
				{
					m_AutoSize = value;
					// The control is resized before the change is reported.
					DoAutoSize();
					DoPropertyChange(this, "AutoSize");
				}
			}
		}

		private bool ShouldSerializeBorder() { return ((ISubClassBase)Border).ShouldSerialize(); }
		private void ResetBorder() { ((ISubClassBase)Border).ResetToDefault(); }
		/// <summary>
		/// The frame around the control
		/// </summary>
		[Category("Solvonex"), Description("Border Properties"), DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public BorderControl Border
		{
			get { return m_Border; }
		}

		private bool Turned
		{
			get { return m_Rotation == RotationQuad.Rotate90 || m_Rotation == RotationQuad.Rotate270; }
		}
		#endregion

		#region Sizes
		/// <summary>
		/// Space kept free inside the border, beside the inner rectangle
		/// </summary>
		protected virtual int SpecialOffset
		{
			get { return 0; }
		}

		private int Frame
		{
			// This is the width taken on each side: the border thickness plus the special offset.
			get { return (m_Border == null ? 0 : m_Border.Thickness) + SpecialOffset; }
		}

		/// <summary>
		/// The rectangle inside the border, in the control's unturned drawing: with a quarter turn its width and height swap about the centre
		/// </summary>
		[Browsable(false)]
		public Rectangle InnerRectangle
		{
			get { return Turn(Rectangle.Inflate(ClientRectangle, -Frame, -Frame)); }
		}

		/// <summary>
		/// The rectangle inside the border alone, without the special offset
		/// </summary>
		[Browsable(false)]
		public Rectangle InnerRectangle2
		{
			get
			{
				int border = m_Border == null ? 0 : m_Border.Thickness;
				return Turn(Rectangle.Inflate(ClientRectangle, -border, -border));
			}
		}

		/// <summary>
		/// The rectangle turns about its centre. For example, (0, 0, 100, 40) becomes (30, -30, 40,
		/// 100). Integer halves can shift an odd size by one pixel.
		/// </summary>
		private Rectangle Turn(Rectangle r)
		{
			if (!Turned)
			{
				return r;
			}
			int cx = r.Left + r.Width / 2;
			int cy = r.Top + r.Height / 2;
			return new Rectangle(cx - r.Height / 2, cy - r.Width / 2, r.Height, r.Width);
		}

		/// <summary>
		/// The size the drawing needs, for auto-size; a zero width or height leaves that side as it is, an empty size leaves the control as it is
		/// </summary>
		protected virtual Size CalculateAutoSize(int innerWidth, int innerHeight)
		{
			return Size.Empty;
		}

		/// <summary>
		/// Where the control stands once auto-size gives it the new size
		/// </summary>
		protected virtual Point CalculateAutoSizeLocation(Size newSize)
		{
			return Location;
		}

		/// <summary>
		/// Called when the control is sized by hand, to fit the drawing to the new inner size
		/// </summary>
		protected virtual void ManualSizeFixup(int innerWidth, int innerHeight)
		{
		}

		/// <summary>
		/// Sizes the control to what it draws, when AutoSize is on
		/// </summary>
		protected void DoAutoSize()
		{
			// m_InAutoSize stops re-entry, since setting Bounds below raises OnResize.
			if (!m_AutoSize || m_Loading || m_Creating || m_SettingDefaults || m_InAutoSize || m_FreezeAutoSize)
			{
				return;
			}
			Rectangle inner = InnerRectangle;
			Size s = CalculateAutoSize(inner.Width, inner.Height);
			if (s.IsEmpty)
			{
				return;
			}
			// CalculateAutoSize answers in the unturned drawing, so for a quarter turn its size is
			// swapped back to screen terms.
			if (Turned)
			{
				s = new Size(s.Height, s.Width);
			}
			int frame = Frame * 2;
			// The frame counts on both sides. For example, with a border of 2 and a special offset
			// of 3, an answer of 80 x 0 gives a width of 90 and leaves the height as it is.
			Size newSize = new Size(s.Width > 0 ? s.Width + frame : Width, s.Height > 0 ? s.Height + frame : Height);
			if (newSize == Size)
			{
				return;
			}
			// The flag is set so that OnResize skips ManualSizeFixup while auto-size moves the
			// control.
			m_InAutoSize = true;
			try
			{
				Point location = CalculateAutoSizeLocation(newSize);
				Bounds = new Rectangle(location, newSize);
			}
			finally
			{
				m_InAutoSize = false;
			}
		}

		/// <summary>
		/// Grows or shrinks the auto-sized control by a change of its special offset on each side
		/// </summary>
		protected void DoAutoSizeSpecialOffset(int specialOffset)
		{
			if (!m_AutoSize || m_Loading || m_Creating || m_SettingDefaults)
			{
				return;
			}
			m_InAutoSize = true;
			try
			{
				// specialOffset is a change per side. For example, +2 turns 100 x 50 into 104 x
				// 54.
				Size = new Size(Width + 2 * specialOffset, Height + 2 * specialOffset);
			}
			finally
			{
				m_InAutoSize = false;
			}
		}

		protected override void OnResize(EventArgs e)
		{
			base.OnResize(e);
			// Only sizes set by hand reach ManualSizeFixup.
			if (m_InAutoSize || m_Creating || m_SettingDefaults)
			{
				return;
			}
			Rectangle inner = InnerRectangle;
			ManualSizeFixup(inner.Width, inner.Height);
			Invalidate();
		}
		#endregion

		#region Painting
		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			// The border is drawn on the whole client area before any rotation, so the frame never
			// turns.
			using (PaintArgs frame = new PaintArgs(e.Graphics, ClientRectangle, BackColor))
			{
				m_Border.Draw(frame, BackColor);
			}
			GraphicsState state = e.Graphics.Save();
			try
			{
				// The angle is the numeric value of RotationQuad times 90 degrees.
				float angle = (int)m_Rotation * 90f;
				if (angle != 0)
				{
					// The rotation is about the centre of the client area.
					float cx = ClientRectangle.Width / 2f;
					float cy = ClientRectangle.Height / 2f;
					e.Graphics.TranslateTransform(cx, cy);
					e.Graphics.RotateTransform(angle);
					e.Graphics.TranslateTransform(-cx, -cy);
				}
				Rectangle inner = InnerRectangle;
				// InnerRectangle is already turned, so after the rotation it covers the unturned
				// inner area. Moving the origin there lets DoPaint draw from (0, 0).
				e.Graphics.TranslateTransform(inner.X, inner.Y);
				using (PaintArgs p = new PaintArgs(e.Graphics, new Rectangle(Point.Empty, inner.Size), BackColor))
				{
					p.RotationAngle = angle;
					DoPaint(p);
				}
			}
			finally
			{
				// The state is restored in a finally block, so the transforms never outlive this
				// paint, even when DoPaint throws.
				e.Graphics.Restore(state);
			}
		}

		/// <summary>
		/// Draws the control into the rectangle of the arguments: the inner rectangle, moved so that it begins at (0, 0)
		/// </summary>
		protected virtual void DoPaint(PaintArgs p)
		{
		}
		#endregion

		#region Animation
		/// <summary>
		/// Calls AnimationTimerHandler once, after the given milliseconds
		/// </summary>
		protected void AnimationTimerCreate(int interval)
		{
			// The timer and its Tick handler are created once and reused.
			if (m_AnimationTimer == null)
			{
				m_AnimationTimer = new Timer();
				m_AnimationTimer.Tick += new EventHandler(AnimationTimerTick);
			}
			// The timer is stopped before the new interval is set. Calling again before it fires
			// therefore starts the wait afresh. An interval below 1 makes Timer throw.
			m_AnimationTimer.Stop();
			m_AnimationTimer.Interval = interval;
			m_AnimationTimer.Start();
		}

		private void AnimationTimerTick(object sender, EventArgs e)
		{
			// Stopping first makes each call fire only once.
			m_AnimationTimer.Stop();
			AnimationTimerHandler(sender);
		}

		protected virtual void AnimationTimerHandler(object sender)
		{
			Invalidate();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && m_AnimationTimer != null)
			{
				m_AnimationTimer.Dispose();
				m_AnimationTimer = null;
			}
			base.Dispose(disposing);
		}
		#endregion

		#region Mouse and keyboard
		[Browsable(false)]
		protected bool IsMouseDown
		{
			get { return m_IsMouseDown; }
			set
			{
				if (m_IsMouseDown != value)
				{
					m_IsMouseDown = value;
					Invalidate();
				}
			}
		}

		[Browsable(false)]
		protected bool IsKeyDown
		{
			get { return m_IsKeyDown; }
			set
			{
				if (m_IsKeyDown != value)
				{
					m_IsKeyDown = value;
					Invalidate();
				}
			}
		}

		/// <summary>
		/// True while the mouse button or the key holds the control down
		/// </summary>
		[Browsable(false)]
		protected bool IsDown
		{
			get { return m_IsMouseDown || m_IsKeyDown; }
		}

		protected int MouseDownX { get { return m_MouseDownX; } }
		protected int MouseDownY { get { return m_MouseDownY; } }

		protected virtual void InternalOnMouseLeft(MouseEventArgs e) { }
		protected virtual void InternalOnMouseRight(MouseEventArgs e) { }
		protected virtual void InternalOnMouseMove(MouseEventArgs e) { }
		protected virtual void InternalOnMouseUp(MouseEventArgs e) { }
		protected virtual void InternalOnMouseWheel(MouseEventArgs e) { }
		protected virtual void InternalOnKeyDown(KeyEventArgs e) { }
		protected virtual void InternalOnKeyUp(KeyEventArgs e) { }
		protected virtual void InternalOnKeyPress(KeyPressEventArgs e) { }

		private delegate void UserAction();

		/// <summary>
		/// The flag is cleared in a finally block even when the action throws. The base event has
		/// already been raised by then, so its handlers read EventSource as Programmatically.
		/// </summary>
		private void ByUser(UserAction action)
		{
			m_UserGenerated = true;
			try
			{
				action();
			}
			finally
			{
				m_UserGenerated = false;
			}
		}

		protected override void OnMouseDown(MouseEventArgs e)
		{
			base.OnMouseDown(e);
			// The position is recorded for every button, before any handler runs.
			m_MouseDownX = e.X;
			m_MouseDownY = e.Y;
			if (e.Button == MouseButtons.Left)
			{
				// Only the left and right buttons reach a handler. Other buttons are ignored.
				ByUser(delegate { InternalOnMouseLeft(e); });
			}
			else if (e.Button == MouseButtons.Right)
			{
				ByUser(delegate { InternalOnMouseRight(e); });
			}
		}

		protected override void OnMouseMove(MouseEventArgs e)
		{
			base.OnMouseMove(e);
			ByUser(delegate { InternalOnMouseMove(e); });
		}

		protected override void OnMouseUp(MouseEventArgs e)
		{
			base.OnMouseUp(e);
			ByUser(delegate { InternalOnMouseUp(e); });
		}

		protected override void OnMouseWheel(MouseEventArgs e)
		{
			base.OnMouseWheel(e);
			ByUser(delegate { InternalOnMouseWheel(e); });
		}

		protected override void OnKeyDown(KeyEventArgs e)
		{
			base.OnKeyDown(e);
			ByUser(delegate { InternalOnKeyDown(e); });
		}

		protected override void OnKeyUp(KeyEventArgs e)
		{
			base.OnKeyUp(e);
			ByUser(delegate { InternalOnKeyUp(e); });
		}

		protected override void OnKeyPress(KeyPressEventArgs e)
		{
			base.OnKeyPress(e);
			ByUser(delegate { InternalOnKeyPress(e); });
		}

		protected override void OnGotFocus(EventArgs e)
		{
			base.OnGotFocus(e);
			// The control repaints on focus changes, so that it can show whether it has focus.
			Invalidate();
		}

		protected override void OnLostFocus(EventArgs e)
		{
			base.OnLostFocus(e);
			Invalidate();
		}
		#endregion
	}
}
