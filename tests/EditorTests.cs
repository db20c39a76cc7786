/*
 * Tests that the slider editor writes a changed setting back only on OK, and that LoadEnums lists
 * an enum so that each index equals its value.
 */
using System.Windows.Forms;
using Solvonex.Classes;
using Solvonex.Design;
using Xunit;

namespace Solvonex.Tests
{
	public class EditorTests
	{
		[Fact]
		public void EditorOkWritesTheChangedSettingBackAndCancelChangesNothing()
		{
			UIControlSwitchSlider ui = new UIControlSwitchSlider();
			UIControlSwitchSliderUITypeEditor editor = new UIControlSwitchSliderUITypeEditor();

			// false closes the editor with Cancel, so KeyboardEnabled stays false.
			TestUi.Edit(editor, ui, f => TestUi.Find<CheckBox>(f, "KeyboardEnabledCheckBox").Checked = true, false);
			Assert.False(ui.KeyboardEnabled);

			TestUi.Edit(editor, ui, f => TestUi.Find<CheckBox>(f, "KeyboardEnabledCheckBox").Checked = true, true);
			Assert.True(ui.KeyboardEnabled);
		}

		[Fact]
		public void AnEnumIsListedSoThatTheIndexIsTheValueAndAGapInItsValuesByNumber()
		{
			ComboBox combo = new ComboBox();
			new PlugInStandard().LoadEnums(typeof(AnchorStyles), combo);
			// AnchorStyles runs from 0 to 8 with gaps, so indices 0 to 8 give 9 items: names at 0,
			// 1, 2, 4 and 8, and numbers such as "3" at the gaps.
			Assert.Equal(9, combo.Items.Count);
			Assert.Equal("Bottom", combo.Items[(int)AnchorStyles.Bottom]);
			Assert.Equal("3", combo.Items[3]);
		}
	}
}
