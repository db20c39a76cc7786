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

			TestUi.Edit(editor, ui, f => TestUi.Find<CheckBox>(f, "KeyboardEnabledCheckBox").Checked = true, false);
			Assert.False(ui.KeyboardEnabled);

			TestUi.Edit(editor, ui, f => TestUi.Find<CheckBox>(f, "KeyboardEnabledCheckBox").Checked = true, true);
			Assert.True(ui.KeyboardEnabled);
		}
	}
}
