using System;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

namespace Solvonex.Special
{
	/// <summary>
	/// A label of an editor page that gives the focus to its FocusControl when clicked
	/// </summary>
	[ToolboxItem(false)]
	public class FocusLabel : System.Windows.Forms.Label
	{
		private Control m_FocusControl;
		/// <summary>
		/// While true, clicks do not move the focus. LoadingBegin and LoadingEnd set and clear it.
		/// </summary>
		private bool m_Loading;

		public FocusLabel()
		{
			AutoSize = true;
		}

		[DefaultValue(null)]
		public Control FocusControl
		{
			get { return m_FocusControl; }
			set { m_FocusControl = value; }
		}

		/// <summary>
		/// LoadingBegin and LoadingEnd must be called in pairs, because SuspendLayout and
		/// ResumeLayout count nested calls.
		/// </summary>
		public void LoadingBegin()
		{
			m_Loading = true;
			SuspendLayout();
		}

		public void LoadingEnd()
		{
			m_Loading = false;
			ResumeLayout();
		}

		protected override void OnClick(EventArgs e)
		{
			// Click handlers run before the focus moves.
			base.OnClick(e);
			if (m_FocusControl != null && !m_Loading)
			{
				m_FocusControl.Focus();
			}
		}
	}

	/// <summary>
	/// A button that shows its Font and lets the user choose another in the font dialog
	/// </summary>
	[ToolboxItem(false)]
	public class FontButton : Button
	{
		protected override void OnClick(EventArgs e)
		{
			base.OnClick(e);
			using (FontDialog dialog = new FontDialog())
			{
				// The dialog opens on the current font. Cancel leaves Font unchanged.
				dialog.Font = Font;
				if (dialog.ShowDialog(this) == DialogResult.OK)
				{
					Font = dialog.Font;
				}
			}
		}
	}

	/// <summary>
	/// A text box of an editor page that reads and writes its text as a number or a string
	/// </summary>
	[ToolboxItem(false)]
	public class PlugInTextBox : TextBox
	{
		public void LoadingBegin()
		{
			SuspendLayout();
		}

		public void LoadingEnd()
		{
			ResumeLayout();
		}

		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public double AsDouble
		{
			get
			{
				double value;
				// Text that does not parse, or is empty, reads as 0. The getter and setter both
				// use the current culture, so a written value reads back, e.g. "1,5" is 1.5 in a
				// German culture.
				return double.TryParse(Text, NumberStyles.Float, CultureInfo.CurrentCulture, out value) ? value : 0;
			}
			set { Text = value.ToString(CultureInfo.CurrentCulture); }
		}

		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public string AsString
		{
			get { return Text; }
			set { Text = value; }
		}
	}

	/// <summary>
	/// A text box of several lines, where Enter starts a new line
	/// </summary>
	[ToolboxItem(false)]
	public class EditMultiLine : TextBox
	{
		public EditMultiLine()
		{
			Multiline = true;
			AcceptsReturn = true;
			ScrollBars = ScrollBars.Vertical;
		}
	}
}
