using System;
using System.Reflection;
using System.Windows.Forms;
using Solvonex.Classes;
using Solvonex.Design;
using Solvonex.Instrumentation.Standard;
using Xunit;

namespace Solvonex.Tests
{
	public class EditTests
	{
		private const int WM_CHAR = 0x0102;

		/// <summary>
		/// Types the characters into the control's text box as the keyboard does: a WM_CHAR message for each
		/// </summary>
		private static void Type(EditBase edit, string chars)
		{
			Control box = edit.Controls[0];
			MethodInfo wndProc = typeof(Control).GetMethod("WndProc", BindingFlags.Instance | BindingFlags.NonPublic);
			foreach (char c in chars)
			{
				object[] args = { Message.Create(box.Handle, WM_CHAR, (IntPtr)c, IntPtr.Zero) };
				wndProc.Invoke(box, args);
			}
		}

		private static Form Host(EditBase edit)
		{
			Form form = new Form();
			form.Controls.Add(edit);
			form.CreateControl();
			return form;
		}

		[Fact]
		public void EditStringTypingAndEnterSetsValueReadOnlyRefusesMaxLengthHolds()
		{
			using (TestLicense.For(typeof(EditString)))
			{
				EditString edit = new EditString();
				using (Host(edit))
				{
					Assert.Equal("Edit", edit.Text);
					string changed = null;
					edit.ValueChanged += (s, e) => changed = e.ValueNew;
					Type(edit, "Hello\r");
					Assert.Equal("Hello", edit.Value.AsString);
					Assert.Equal("Hello", changed);

					edit.ReadOnly = true;
					Type(edit, "xy");
					Assert.Equal("Hello", edit.Text);

					edit.ReadOnly = false;
					edit.MaxLength = 3;
					Type(edit, "abcdef\r");
					Assert.Equal("abc", edit.Value.AsString);
				}
			}
		}

		[Fact]
		public void EditorOkWritesTheChangedSettingBackAndCancelChangesNothing()
		{
			using (TestLicense.For(typeof(EditString)))
			{
				EditString edit = new EditString();
				EditStringUITypeEditor editor = new EditStringUITypeEditor();

				TestUi.Edit(editor, edit, f => TestUi.Find<ComboBox>(f, "TextAlignComboBox").SelectedIndex = (int)HorizontalAlignment.Right, false);
				Assert.Equal(HorizontalAlignment.Left, edit.TextAlign);

				TestUi.Edit(editor, edit, f => TestUi.Find<ComboBox>(f, "TextAlignComboBox").SelectedIndex = (int)HorizontalAlignment.Right, true);
				Assert.Equal(HorizontalAlignment.Right, edit.TextAlign);
				Assert.Equal(System.Drawing.SystemColors.Window, edit.BackColor);
				Assert.Equal("Edit", edit.Value.AsString);
			}
		}
	}
}
