/*
 * Draws a round switch: an edge ring, an inner disc and a bar-shaped handle rotated by a given
 * angle. Each of the six settings stores its value and raises DoPropertyChange only when the value
 * changes, after passing it to PropertyUpdateDefault. The ShouldSerialize and Reset pairs defer to
 * the base by property name. Drawing is reached only through IPointerSwitchPanel, which forwards
 * to the private Draw.
 */
namespace Solvonex.Classes
{
	using System.ComponentModel;
	using System.Drawing;
	using PlugIns=Solvonex.Design;

	[Editor(typeof(PlugIns.PointerSwitchPanelUITypeEditor), typeof(System.Drawing.Design.UITypeEditor)),
	 Description("")]
	public sealed class PointerSwitchPanel: SubClassBase, IPointerSwitchPanel
	{
		private Color							m_EdgeColor, m_BackColor, m_HandleColor;
		private int								m_EdgeWidth, m_HandleWidth, m_Margin;

        /// <summary>
        /// Explicit implementation, so a caller must hold an IPointerSwitchPanel reference to draw
        /// the panel.
        /// </summary>
        void IPointerSwitchPanel.Draw(PaintArgs p, RectangleF r, float angle, bool focusShow, bool isDown)
        {
            Draw(p, r, angle, focusShow, isDown);
        }

		public PointerSwitchPanel()
		{
            DoCreate();
		}

		/// <summary>
		/// Create the objects used within this sub class.
		/// </summary>
		protected override void CreateObjects()
		{
			base.CreateObjects();
		}

		bool ShouldSerializeEdgeColor()
		{	return PropertyShouldSerialize("EdgeColor");				}

		void ResetEdgeColor()
		{	PropertyReset("EdgeColor");									}

		/// <summary>
		/// Gets or sets the edge color.
		/// </summary>
		/// <value>The edge color.</value>
		[Description("")][RefreshProperties(RefreshProperties.Repaint)]
		public Color EdgeColor
		{
			get 
			{	return m_EdgeColor;										}
			set 
			{	PropertyUpdateDefault("EdgeColor", value);
				// Assigning the current value still reaches PropertyUpdateDefault but raises no
				// change notification, and the other five setters behave the same way.
				if (EdgeColor != value)
				{	m_EdgeColor = value;
					DoPropertyChange(this, "EdgeColor");
				}
			}
		}

		bool ShouldSerializeHandleColor()
		{	return PropertyShouldSerialize("HandleColor");				}

		void ResetHandleColor()
		{	PropertyReset("HandleColor");								}

		/// <summary>
		/// Gets or sets the handle color.
		/// </summary>
		/// <value>The handle color.</value>
		[Description("")][RefreshProperties(RefreshProperties.Repaint)]
		public Color HandleColor
		{
			get 
			{	return m_HandleColor;									}
			set 
			{	PropertyUpdateDefault("HandleColor", value);
				if (HandleColor != value)
				{	m_HandleColor = value;
					DoPropertyChange(this, "HandleColor");
				}
			}
		}

		bool ShouldSerializeBackColor()
		{	return PropertyShouldSerialize("BackColor");				}

		void ResetBackColor()
		{	PropertyReset("BackColor");									}

		[RefreshProperties(RefreshProperties.Repaint), Description("")]
		public Color BackColor
		{
			get
			{	return m_BackColor;										}
			set
			{	PropertyUpdateDefault("BackColor", value);
				if (BackColor != value)
				{	m_BackColor = value;
					DoPropertyChange(this, "BackColor");
				}
			}
		}

		bool ShouldSerializeEdgeWidth()
		{	return PropertyShouldSerialize("EdgeWidth");				}

		void ResetEdgeWidth()
		{	PropertyReset("EdgeWidth");									}

		[RefreshProperties(RefreshProperties.Repaint),Description("")]
		public int EdgeWidth
		{
			get
			{	return m_EdgeWidth;										}
			set
			{	PropertyUpdateDefault("EdgeWidth", value);
				if (EdgeWidth != value)
				{	m_EdgeWidth = value;
					DoPropertyChange(this, "EdgeWidth");
				}
			}
		}

		bool ShouldSerializeHandleWidth()
		{	return PropertyShouldSerialize("HandleWidth");				}

		void ResetHandleWidth()
		{	PropertyReset("HandleWidth");								}

		[Description("")][RefreshProperties(RefreshProperties.Repaint)]
		public int HandleWidth
		{
			get
			{	return m_HandleWidth;									}
			set
			{	PropertyUpdateDefault("HandleWidth", value);
				if (HandleWidth != value)
				{	m_HandleWidth = value;
					DoPropertyChange(this, "HandleWidth");
				}
			}
		}

		bool ShouldSerializeMargin()
		{	return PropertyShouldSerialize("Margin");				}

		void ResetMargin()
		{	PropertyReset("Margin");								}

		[RefreshProperties(RefreshProperties.Repaint),Description("")]
		public int Margin
		{
			get
			{	return m_Margin;									}
			set
			{	PropertyUpdateDefault("Margin", value);
				if (Margin != value)
				{	m_Margin = value;
					DoPropertyChange(this, "Margin");
				}
			}
		}

        private void Draw(PaintArgs p, RectangleF r, float angle,
            bool focusShow, bool isDown)
		{
            // When the switch is pressed, all three colours are lightened together so the whole
            // switch changes shade.
            Color ec, bc, hc;

            if (isDown)
            {
                ec = PaintArgs.Lighten2(EdgeColor);
                bc = PaintArgs.Lighten2(BackColor);
                hc = PaintArgs.Lighten2(HandleColor);
            }
            else
            {
                ec = EdgeColor;
                bc = BackColor;
                hc = HandleColor;
            }
            
            float rad;
			// The radius comes from the shorter side less a margin at each end. A 100 by 60
			// rectangle with Margin 5 gives rad = (60 - 10) / 2 = 25, and EdgeWidth 4 then leaves
			// inRad = 21, so the edge is the 4-pixel ring between the two circles.
			if (r.Width < r.Height)
            {
				rad = (r.Width - 2 * Margin) / 2.0f;
			}
			else										
			{
				rad = (r.Height - 2 * Margin) / 2.0f;
			}

			float inRad = rad - EdgeWidth;
			// The sum is cast to int before halving, so the centre truncates: Left 0 and Right 101
			// give mid.X = 50.
			Point mid = new Point((int)(r.Left + r.Right) / 2, (int)(r.Top + r.Bottom) / 2);

			RectangleF rOuter = p.GetRadiusRectangle(mid, rad);
            RectangleF rInner = p.GetRadiusRectangle(mid, inRad);

			// The outer disc is filled in the edge colour first and the inner disc is painted over
			// it, which leaves only the ring showing.
			p.Graphics.FillEllipse(p.Brush(ec), rOuter);
			p.Graphics.FillEllipse(p.Brush(bc), rInner);

			System.Drawing.Drawing2D.GraphicsPath 
                innerPath = new System.Drawing.Drawing2D.GraphicsPath();
			innerPath.AddEllipse(rInner);
			// Clipping to the inner circle trims the corners of the rotated handle so that it
			// stays off the edge ring.
			p.Graphics.SetClip(innerPath);

			System.Drawing.Drawing2D.GraphicsState
                state = p.Graphics.Save();
			// Translating, rotating and translating back turns the drawing about mid by angle
			// degrees instead of about the origin.
			p.Graphics.TranslateTransform(mid.X, mid.Y);
			p.Graphics.RotateTransform(angle);
			p.Graphics.TranslateTransform(-mid.X, -mid.Y);

			// The handle is a vertical bar as tall as the inner circle. HandleWidth / 2 is integer
			// division, so a width of 7 starts the bar at mid.X - 3.
			RectangleF rHandle = new RectangleF(mid.X - HandleWidth / 2, 
                rInner.Top, HandleWidth, rInner.Height);
			p.Graphics.FillRectangle(p.Brush(hc), rHandle);
			p.Graphics.DrawRectangle(p.Pen(bc), rHandle.Left,
                rHandle.Top, rHandle.Width, rHandle.Height);

			// Restore undoes the rotation but not the clip, because the clip was set before Save,
			// so ResetClip is still needed.
			p.Graphics.Restore(state);
			p.Graphics.ResetClip();
			innerPath.Dispose();

            // The focus rectangle is drawn only when the owning control has focus and the caller
            // asks for it. It lies 2 pixels outside the outer circle's bounds and is shifted 1
            // pixel right and down.
            if (ControlBase.Focused)
            {
                if (focusShow)
                {
                    rOuter.Inflate(2, 2);
                    rOuter.Offset(1, 1);
                    p.DrawRectangle = rOuter;
                    p.DrawFocusRectangle(ControlBase.BackColor);
                }
            }
		}
	}
}
