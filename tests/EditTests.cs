/*
 * Tests that EditDouble, EditInteger and EditString take typed characters, refuse those their
 * format forbids, set Value and raise ValueChanged on Enter, and reformat their text when the
 * formatting changes. Each control is hosted on a form, and characters are delivered to its inner
 * text box as window messages. A last test checks the string editor's OK and Cancel.
 */
using System;
using System.Reflection;
using System.Windows.Forms;
using Solvonex.Classes;
using Solvonex.Design;
using Solvonex.Instrumentation.Standard;
using Solvonex.Types;
using Xunit;

namespace Solvonex.Tests
{
	public class EditTests
	{
		/// <summary>
		/// WM_CHAR is the Win32 message that carries one typed character.
		/// </summary>
		private const int WM_CHAR = 0x0102;

		/// <summary>
		/// Types the characters into the control's text box as the keyboard does: a WM_CHAR message for each
		/// </summary>
		private static void Type(EditBase edit, string chars)
		{
			// The first child control is taken to be the text box that receives the typing.
			Control box = edit.Controls[0];
			// WndProc is protected, so it is reached by reflection to deliver each message
			// directly.
			MethodInfo wndProc = typeof(Control).GetMethod("WndProc", BindingFlags.Instance | BindingFlags.NonPublic);
			foreach (char c in chars)
			{
				// Reading box.Handle needs the window to exist; the character code travels in
				// wParam.
				object[] args = { Message.Create(box.Handle, WM_CHAR, (IntPtr)c, IntPtr.Zero) };
				wndProc.Invoke(box, args);
			}
		}

		private static Form Host(EditBase edit)
		{
			Form form = new Form();
			form.Controls.Add(edit);
			// CreateControl makes the form's window and those of the controls on it before any
			// message is sent.
			form.CreateControl();
			return form;
		}

		[Fact]
		public void EditDoubleTypingANumberAndEnterSetsValueLettersAreRefusedTextFollowsFormatting()
		{
			using (TestLicense.For(typeof(EditDouble)))
			{
				EditDouble edit = new EditDouble();
				using (Host(edit))
				{
					// A new EditDouble shows 0 with three decimals.
					Assert.Equal("0.000", edit.Text);
					double changed = 0;
					edit.ValueChanged += (s, e) => changed = e.ValueNew;
					// x and a are refused, which leaves -12.5, and the carriage return acts as
					// Enter and commits it.
					Type(edit, "-1x2.5a\r");
					Assert.Equal(-12.5, edit.Value.AsDouble);
					Assert.Equal(-12.5, changed);
					Assert.Equal("-12.500", edit.Text);

					edit.TextFormatting.Precision = 1;
					edit.TextFormatting.UnitsText = " V";
					// Precision 1 and the units text reformat the value at once.
					Assert.Equal("-12.5 V", edit.Text);
					Type(edit, "7\r");
					Assert.Equal("7.0 V", edit.Text);
				}
			}
		}

		[Fact]
		public void EditIntegerTypingAndEnterSetsValueInEachStyleRefusingOtherDigits()
		{
			using (TestLicense.For(typeof(EditInteger)))
			{
				EditInteger edit = new EditInteger();
				using (Host(edit))
				{
					long changed = 0;
					edit.ValueChanged += (s, e) => changed = e.ValueNew;
					// a and the point are refused, so Enter commits -42.
					Type(edit, "-4a2.\r");
					Assert.Equal(-42, edit.Value.AsLong);
					Assert.Equal(-42, changed);
					// This entry leaves the value at -42, and the text shows -42 again.
					Type(edit, "5-5\r");
					Assert.Equal(-42, edit.Value.AsLong);
					Assert.Equal("-42", edit.Text);

					edit.TextFormatting.Style = TextFormatIntegerStyle.Hexidecimal;
					// In hexadecimal, -42 is written with upper-case letters as -2A.
					Assert.Equal("-2A", edit.Text);
					// g is refused, so 1f gives 31.
					Type(edit, "1fg\r");
					Assert.Equal(31, edit.Value.AsLong);

					edit.TextFormatting.Style = TextFormatIntegerStyle.Binary;
					// The 2 is refused, so 101 gives 5.
					Type(edit, "1021\r");
					Assert.Equal(5, edit.Value.AsLong);

					edit.TextFormatting.Style = TextFormatIntegerStyle.Octal;
					edit.TextFormatting.FixedLength = 4;
					// 5 in octal is 5, padded with zeros to the fixed length of 4.
					Assert.Equal("0005", edit.Text);
					// 8 and 9 are not octal digits, so only 7 is taken.
					Type(edit, "789\r");
					Assert.Equal(7, edit.Value.AsLong);
				}
			}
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
					// MaxLength 3 keeps abc; the rest is dropped before Enter.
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

				// The last argument false closes the editor with Cancel, so the changed alignment
				// is not written back.
				TestUi.Edit(editor, edit, f => TestUi.Find<ComboBox>(f, "TextAlignComboBox").SelectedIndex = (int)HorizontalAlignment.Right, false);
				Assert.Equal(HorizontalAlignment.Left, edit.TextAlign);

				TestUi.Edit(editor, edit, f => TestUi.Find<ComboBox>(f, "TextAlignComboBox").SelectedIndex = (int)HorizontalAlignment.Right, true);
				Assert.Equal(HorizontalAlignment.Right, edit.TextAlign);
				// With OK, only the changed setting differs; the back colour and value keep their
				// defaults.
				Assert.Equal(System.Drawing.SystemColors.Window, edit.BackColor);
				Assert.Equal("Edit", edit.Value.AsString);
			}
		}
	}
}
