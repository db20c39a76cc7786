/*
 * Abstract base holding three on/off settings: focus rectangle, keyboard and mouse wheel. This
 * class only stores them and reports their changes; it acts on none of them.
 */
using System.ComponentModel;

namespace Solvonex.Classes
{
	/// <summary>
	/// Solvonex's ancestor class for the user-interface settings of a control: focus rectangle, keyboard and mouse wheel.
	/// </summary>
	public abstract class UIControl : SubClassBase
	{
		private bool m_FocusRectangleShow;
		private bool m_KeyboardEnabled;
		private bool m_MouseWheelEnabled;

		/// <summary>
		/// The component model finds this private ShouldSerialize and Reset pair by name and calls
		/// it to decide on saving and to restore the default.
		/// </summary>
		private bool ShouldSerializeFocusRectangleShow() { return PropertyShouldSerialize("FocusRectangleShow"); }
		private void ResetFocusRectangleShow() { PropertyReset("FocusRectangleShow"); }
		[Description("Shows a focus rectangle when the control has the focus."), RefreshProperties(RefreshProperties.All)]
		public bool FocusRectangleShow
		{
			get { return m_FocusRectangleShow; }
			set
			{
				// Runs on every assignment, before the comparison, so it also sees a value equal
				// to the current one.
				PropertyUpdateDefault("FocusRectangleShow", value);
				if (m_FocusRectangleShow != value)
				{
					m_FocusRectangleShow = value;
					// Reached only on a real change, so assigning the current value again does not
					// call DoPropertyChange.
					DoPropertyChange(this, "FocusRectangleShow");
				}
			}
		}

		private bool ShouldSerializeKeyboardEnabled() { return PropertyShouldSerialize("KeyboardEnabled"); }
		private void ResetKeyboardEnabled() { PropertyReset("KeyboardEnabled"); }
		[Description("Lets the user change the value with the keyboard."), RefreshProperties(RefreshProperties.All)]
		public bool KeyboardEnabled
		{
			get { return m_KeyboardEnabled; }
			set
			{
				PropertyUpdateDefault("KeyboardEnabled", value);
				if (m_KeyboardEnabled != value)
				{
					m_KeyboardEnabled = value;
					DoPropertyChange(this, "KeyboardEnabled");
				}
			}
		}

		private bool ShouldSerializeMouseWheelEnabled() { return PropertyShouldSerialize("MouseWheelEnabled"); }
		private void ResetMouseWheelEnabled() { PropertyReset("MouseWheelEnabled"); }
		[Description("Lets the user change the value with the mouse wheel."), RefreshProperties(RefreshProperties.All)]
		public bool MouseWheelEnabled
		{
			get { return m_MouseWheelEnabled; }
			set
			{
				PropertyUpdateDefault("MouseWheelEnabled", value);
				if (m_MouseWheelEnabled != value)
				{
					m_MouseWheelEnabled = value;
					DoPropertyChange(this, "MouseWheelEnabled");
				}
			}
		}
	}
}
