using System.Drawing;

namespace Solvonex.Classes
{
	/// <summary>
	/// What a sub-class needs of the control that owns it: ControlBase and ComboBoxBase implement it.
	/// </summary>
	public interface IControlBase
	{
		bool FreezeAutoSize { get; set; }
		bool DefaultReadBack { get; set; }
		/// <summary>
		/// The owner's state flags are read-only here: a sub-class can ask about them but not
		/// change them.
		/// </summary>
		bool Loading { get; }
		bool Creating { get; }
		bool SettingDefaults { get; }
		bool Designing { get; }
		Color BackColor { get; }
		Color ForeColor { get; }
		Font Font { get; }
		bool Focused { get; }
		System.Windows.Forms.Control Parent { get; }

		bool Focus();
		void Invalidate();
		void SetComponentDefaults();
		void ForceDesignerChange();
		void DoAutoSize();
		void DoAutoSizeSpecialOffset(int specialOffset);
		void DoPropertyChange(object sender, string propertyName);
	}
}
