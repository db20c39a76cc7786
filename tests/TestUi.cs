using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;
using System.Reflection;
using System.Windows.Forms;
using System.Windows.Forms.Design;

namespace Solvonex.Tests
{
	/// <summary>
	/// Drives controls and editors as a user would: paints a control into a bitmap, sends it mouse and key events,
	/// and runs an editor's dialog, acting on it and pressing OK or Cancel.
	/// </summary>
	public static class TestUi
	{
		private static object Call(Control control, string method, params object[] args)
		{
			// The lookup is on Control with the arguments' exact runtime types, so the control's
			// override runs. No argument may be null.
			MethodInfo info = typeof(Control).GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public, null,
				Array.ConvertAll(args, a => a.GetType()), null);
			return info.Invoke(control, args);
		}

		/// <summary>
		/// The control painted into a bitmap of its size
		/// </summary>
		public static Bitmap Paint(Control control)
		{
			// A Bitmap needs a width and height of at least 1, so a control not yet sized still
			// gets a 1 x 1 image.
			Bitmap bitmap = new Bitmap(Math.Max(control.Width, 1), Math.Max(control.Height, 1));
			using (Graphics g = Graphics.FromImage(bitmap))
			{
				// Pixels the control leaves unpainted read as its BackColor.
				g.Clear(control.BackColor);
				// OnPaint is called directly, so no visible form is needed.
				Call(control, "OnPaint", new PaintEventArgs(g, control.ClientRectangle));
			}
			return bitmap;
		}

		public static void MouseDown(Control control, int x, int y) { Call(control, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, x, y, 0)); }
		/// <summary>
		/// Moves carry the left button as held, as during a drag.
		/// </summary>
		public static void MouseMove(Control control, int x, int y) { Call(control, "OnMouseMove", new MouseEventArgs(MouseButtons.Left, 0, x, y, 0)); }
		public static void MouseUp(Control control, int x, int y) { Call(control, "OnMouseUp", new MouseEventArgs(MouseButtons.Left, 1, x, y, 0)); }
		public static void Click(Control control, int x, int y) { MouseDown(control, x, y); MouseUp(control, x, y); }
		/// <summary>
		/// One notch is 120, and a negative delta turns down.
		/// </summary>
		public static void Wheel(Control control, int delta) { Call(control, "OnMouseWheel", new MouseEventArgs(MouseButtons.None, 0, 0, 0, delta)); }
		public static void KeyDown(Control control, Keys key) { Call(control, "OnKeyDown", new KeyEventArgs(key)); }
		public static void KeyUp(Control control, Keys key) { Call(control, "OnKeyUp", new KeyEventArgs(key)); }
		public static void Key(Control control, Keys key) { KeyDown(control, key); KeyUp(control, key); }
		public static void KeyPress(Control control, char c) { Call(control, "OnKeyPress", new KeyPressEventArgs(c)); }
		public static void Press(Control button) { Call(button, "OnClick", EventArgs.Empty); }

		/// <summary>
		/// Opens the editor on the value as the property grid does; act changes the dialog's inputs, then OK or Cancel is pressed
		/// </summary>
		public static object Edit(UITypeEditor editor, object value, Action<Form> act, bool ok)
		{
			Services services = new Services(act, ok);
			// The one object serves as both provider and context, so the editor finds ShowDialog
			// here.
			return editor.EditValue(services, services, value);
		}

		/// <summary>
		/// The control of that name anywhere in the form
		/// </summary>
		public static T Find<T>(Control parent, string name) where T : Control
		{
			Control[] found = parent.Controls.Find(name, true);
			// Returns null when nothing matches, and a match of another type throws on the cast.
			return found.Length == 0 ? null : (T)found[0];
		}

		private sealed class Services : IServiceProvider, ITypeDescriptorContext, IWindowsFormsEditorService
		{
			private readonly Action<Form> m_Act;
			private readonly bool m_Ok;

			public Services(Action<Form> act, bool ok)
			{
				m_Act = act;
				m_Ok = ok;
			}

			public object GetService(Type serviceType)
			{
				return serviceType == typeof(IWindowsFormsEditorService) ? this : null;
			}

			public DialogResult ShowDialog(Form dialog)
			{
				// The dialog is never shown modally: act runs on it and the chosen result returns
				// at once.
				dialog.CreateControl();
				if (m_Act != null)
				{
					m_Act(dialog);
				}
				return m_Ok ? DialogResult.OK : DialogResult.Cancel;
			}

			public void DropDownControl(Control control) { }
			public void CloseDropDown() { }
			public IContainer Container { get { return null; } }
			public object Instance { get { return null; } }
			public PropertyDescriptor PropertyDescriptor { get { return null; } }
			/// <summary>
			/// Returning true lets the editor go on with its change.
			/// </summary>
			public bool OnComponentChanging() { return true; }
			public void OnComponentChanged() { }
		}
	}
}
