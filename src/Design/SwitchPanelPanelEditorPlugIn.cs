/*
 * Edits a SwitchPanelPanel in the designer through a panel of WinForms controls: position texts,
 * outline flag, position count, back and fore colors, active and inactive fonts, and five margins.
 * The constructor builds and lays out the controls, then calls Setup. Upload copies each property
 * of Value into its control, and Download writes each control back to the same property. The two
 * methods mirror each other property for property, so a property added to one needs its matching
 * line in the other.
 */
#region Using directives

using Solvonex.Classes;
using Solvonex.Design.Components;
using Solvonex.Special;

#endregion

namespace Solvonex.Design
{
	/// <summary>
	/// SwitchPanel Panel Editor PlugIn
	/// </summary>
	[System.ComponentModel.ToolboxItem(false)]
	[System.ComponentModel.DesignerCategory("Form")]
	public class SwitchPanelPanelEditorPlugIn : PlugInStandard
	{
		private System.ComponentModel.Container components = null;
		private System.Windows.Forms.CheckBox DrawOutlineCheckBox;
		private Solvonex.Special.FocusLabel label5;
		/// <summary>
		/// Limited to 2 through 3 and starting at 2 in InitializeComponent, so Download can only
		/// ever write 2 or 3.
		/// </summary>
		private System.Windows.Forms.NumericUpDown PositionCountNumericUpDown;
		private System.Windows.Forms.GroupBox groupBox4;
		private Solvonex.Special.PlugInTextBox MarginRowNumericTextBox;
		private Solvonex.Special.FocusLabel label12;
		private Solvonex.Special.PlugInTextBox MarginColNumericTextBox;
		private Solvonex.Special.FocusLabel label11;
		private Solvonex.Special.PlugInTextBox MarginSidesNumericTextBox;
		private Solvonex.Special.FocusLabel label10;
		private Solvonex.Special.PlugInTextBox MarginTopNumericTextBox;
		private Solvonex.Special.FocusLabel label9;
		private Solvonex.Special.PlugInTextBox MarginBottomNumericTextBox;
		private Solvonex.Special.FocusLabel label8;
		/// <summary>
		/// All three position text editors are always shown and always written back, whatever the
		/// position count is.
		/// </summary>
		private Solvonex.Special.EditMultiLine PositionText1EditMultiLine;
		private Solvonex.Special.EditMultiLine PositionText2EditMultiLine;
		private Solvonex.Special.FocusLabel label13;
		private Solvonex.Special.EditMultiLine PositionText3EditMultiLine;
		private Solvonex.Special.FocusLabel label14;
		private Solvonex.Special.FocusLabel label15;
		private Solvonex.Design.Components.ColorPicker BackColorPicker;
		private System.Windows.Forms.GroupBox groupBox3;
		private Solvonex.Special.FontButton FontInactiveButton;
		private Solvonex.Special.FontButton FontActiveButton;
		private System.Windows.Forms.GroupBox groupBox5;
		private Solvonex.Special.FocusLabel label2;
		private Solvonex.Design.Components.ColorPicker ForeColorInactivePicker;
		private Solvonex.Special.FocusLabel label1;
		private Solvonex.Design.Components.ColorPicker ForeColorActivePicker;
		private Solvonex.Special.FocusLabel label7;

		/// <summary>
		/// Constructor
		/// </summary>
		public SwitchPanelPanelEditorPlugIn() : base()
		{
			// The controls must exist before Setup runs, so InitializeComponent comes first.
			InitializeComponent();
			Setup();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// Managed components are released only on an explicit dispose, not when called from a
			// finalizer.
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			// The base class is always given its own chance to clean up, whichever branch ran
			// above.
			base.Dispose(disposing);
		}

		/// <summary>
		/// SwitchPanelPanel Editor PlugIn
		/// </summary>
		private void InitializeComponent()
		{
			this.DrawOutlineCheckBox = new System.Windows.Forms.CheckBox();
			this.label5 = new Solvonex.Special.FocusLabel();
			this.PositionCountNumericUpDown = new System.Windows.Forms.NumericUpDown();
			this.groupBox4 = new System.Windows.Forms.GroupBox();
			this.MarginRowNumericTextBox = new Solvonex.Special.PlugInTextBox();
			this.label12 = new Solvonex.Special.FocusLabel();
			this.MarginColNumericTextBox = new Solvonex.Special.PlugInTextBox();
			this.label11 = new Solvonex.Special.FocusLabel();
			this.MarginSidesNumericTextBox = new Solvonex.Special.PlugInTextBox();
			this.label10 = new Solvonex.Special.FocusLabel();
			this.MarginTopNumericTextBox = new Solvonex.Special.PlugInTextBox();
			this.label9 = new Solvonex.Special.FocusLabel();
			this.MarginBottomNumericTextBox = new Solvonex.Special.PlugInTextBox();
			this.label8 = new Solvonex.Special.FocusLabel();
			this.PositionText1EditMultiLine = new Solvonex.Special.EditMultiLine();
			this.PositionText2EditMultiLine = new Solvonex.Special.EditMultiLine();
			this.label13 = new Solvonex.Special.FocusLabel();
			this.PositionText3EditMultiLine = new Solvonex.Special.EditMultiLine();
			this.label14 = new Solvonex.Special.FocusLabel();
			this.label15 = new Solvonex.Special.FocusLabel();
			this.BackColorPicker = new Solvonex.Design.Components.ColorPicker();
			this.groupBox3 = new System.Windows.Forms.GroupBox();
			this.FontInactiveButton = new Solvonex.Special.FontButton();
			this.FontActiveButton = new Solvonex.Special.FontButton();
			this.groupBox5 = new System.Windows.Forms.GroupBox();
			this.label2 = new Solvonex.Special.FocusLabel();
			this.ForeColorInactivePicker = new Solvonex.Design.Components.ColorPicker();
			this.label1 = new Solvonex.Special.FocusLabel();
			this.ForeColorActivePicker = new Solvonex.Design.Components.ColorPicker();
			this.label7 = new Solvonex.Special.FocusLabel();
			((System.ComponentModel.ISupportInitialize)(this.PositionCountNumericUpDown)).BeginInit();
			this.groupBox4.SuspendLayout();
			this.groupBox3.SuspendLayout();
			this.groupBox5.SuspendLayout();
			this.SuspendLayout();
			// 
			// DrawOutlineCheckBox
			// 
			this.DrawOutlineCheckBox.Location = new System.Drawing.Point(96, 88);
			this.DrawOutlineCheckBox.Name = "DrawOutlineCheckBox";
			this.DrawOutlineCheckBox.TabIndex = 3;
			this.DrawOutlineCheckBox.Text = "Draw Outline";
			// 
			// label5
			// 
			this.label5.LoadingBegin();
			this.label5.FocusControl = this.PositionCountNumericUpDown;
			this.label5.Location = new System.Drawing.Point(21, 119);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(75, 18);
			this.label5.Text = "Position Count";
			this.label5.LoadingEnd();
			// 
			// PositionCountNumericUpDown
			// 
			this.PositionCountNumericUpDown.Location = new System.Drawing.Point(96, 120);
			this.PositionCountNumericUpDown.Maximum = new decimal(new int[] {
            3,
            0,
            0,
            0});
			this.PositionCountNumericUpDown.Minimum = new decimal(new int[] {
            2,
            0,
            0,
            0});
			this.PositionCountNumericUpDown.Name = "PositionCountNumericUpDown";
			this.PositionCountNumericUpDown.Size = new System.Drawing.Size(48, 20);
			this.PositionCountNumericUpDown.TabIndex = 4;
			this.PositionCountNumericUpDown.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.PositionCountNumericUpDown.Value = new decimal(new int[] {
            2,
            0,
            0,
            0});
			// 
			// groupBox4
			// 
			this.groupBox4.Controls.Add(this.MarginRowNumericTextBox);
			this.groupBox4.Controls.Add(this.label12);
			this.groupBox4.Controls.Add(this.MarginColNumericTextBox);
			this.groupBox4.Controls.Add(this.label11);
			this.groupBox4.Controls.Add(this.MarginSidesNumericTextBox);
			this.groupBox4.Controls.Add(this.label10);
			this.groupBox4.Controls.Add(this.MarginTopNumericTextBox);
			this.groupBox4.Controls.Add(this.label9);
			this.groupBox4.Controls.Add(this.MarginBottomNumericTextBox);
			this.groupBox4.Controls.Add(this.label8);
			this.groupBox4.Location = new System.Drawing.Point(368, 0);
			this.groupBox4.Name = "groupBox4";
			this.groupBox4.Size = new System.Drawing.Size(112, 176);
			this.groupBox4.TabIndex = 8;
			this.groupBox4.TabStop = false;
			this.groupBox4.Text = "Margin";
			// 
			// MarginRowNumericTextBox
			// 
			this.MarginRowNumericTextBox.LoadingBegin();
			this.MarginRowNumericTextBox.Location = new System.Drawing.Point(56, 120);
			this.MarginRowNumericTextBox.Name = "MarginRowNumericTextBox";
			this.MarginRowNumericTextBox.Size = new System.Drawing.Size(48, 20);
			this.MarginRowNumericTextBox.TabIndex = 3;
			this.MarginRowNumericTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.MarginRowNumericTextBox.LoadingEnd();
			// 
			// label12
			// 
			this.label12.LoadingBegin();
			this.label12.FocusControl = this.MarginRowNumericTextBox;
			this.label12.Location = new System.Drawing.Point(30, 120);
			this.label12.Name = "label12";
			this.label12.Size = new System.Drawing.Size(26, 18);
			this.label12.Text = "Row";
			this.label12.LoadingEnd();
			// 
			// MarginColNumericTextBox
			// 
			this.MarginColNumericTextBox.LoadingBegin();
			this.MarginColNumericTextBox.Location = new System.Drawing.Point(56, 144);
			this.MarginColNumericTextBox.Name = "MarginColNumericTextBox";
			this.MarginColNumericTextBox.Size = new System.Drawing.Size(48, 20);
			this.MarginColNumericTextBox.TabIndex = 4;
			this.MarginColNumericTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.MarginColNumericTextBox.LoadingEnd();
			// 
			// label11
			// 
			this.label11.LoadingBegin();
			this.label11.FocusControl = this.MarginColNumericTextBox;
			this.label11.Location = new System.Drawing.Point(36, 144);
			this.label11.Name = "label11";
			this.label11.Size = new System.Drawing.Size(20, 18);
			this.label11.Text = "Col";
			this.label11.LoadingEnd();
			// 
			// MarginSidesNumericTextBox
			// 
			this.MarginSidesNumericTextBox.LoadingBegin();
			this.MarginSidesNumericTextBox.Location = new System.Drawing.Point(56, 80);
			this.MarginSidesNumericTextBox.Name = "MarginSidesNumericTextBox";
			this.MarginSidesNumericTextBox.Size = new System.Drawing.Size(48, 20);
			this.MarginSidesNumericTextBox.TabIndex = 2;
			this.MarginSidesNumericTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.MarginSidesNumericTextBox.LoadingEnd();
			// 
			// label10
			// 
			this.label10.LoadingBegin();
			this.label10.FocusControl = this.MarginSidesNumericTextBox;
			this.label10.Location = new System.Drawing.Point(25, 80);
			this.label10.Name = "label10";
			this.label10.Size = new System.Drawing.Size(31, 18);
			this.label10.Text = "Sides";
			this.label10.LoadingEnd();
			// 
			// MarginTopNumericTextBox
			// 
			this.MarginTopNumericTextBox.LoadingBegin();
			this.MarginTopNumericTextBox.Location = new System.Drawing.Point(56, 32);
			this.MarginTopNumericTextBox.Name = "MarginTopNumericTextBox";
			this.MarginTopNumericTextBox.Size = new System.Drawing.Size(48, 20);
			this.MarginTopNumericTextBox.TabIndex = 0;
			this.MarginTopNumericTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.MarginTopNumericTextBox.LoadingEnd();
			// 
			// label9
			// 
			this.label9.LoadingBegin();
			this.label9.FocusControl = this.MarginTopNumericTextBox;
			this.label9.Location = new System.Drawing.Point(34, 32);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(22, 18);
			this.label9.Text = "Top";
			this.label9.LoadingEnd();
			// 
			// MarginBottomNumericTextBox
			// 
			this.MarginBottomNumericTextBox.LoadingBegin();
			this.MarginBottomNumericTextBox.Location = new System.Drawing.Point(56, 56);
			this.MarginBottomNumericTextBox.Name = "MarginBottomNumericTextBox";
			this.MarginBottomNumericTextBox.Size = new System.Drawing.Size(48, 20);
			this.MarginBottomNumericTextBox.TabIndex = 1;
			this.MarginBottomNumericTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.MarginBottomNumericTextBox.LoadingEnd();
			// 
			// label8
			// 
			this.label8.LoadingBegin();
			this.label8.FocusControl = this.MarginBottomNumericTextBox;
			this.label8.Location = new System.Drawing.Point(18, 56);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(38, 18);
			this.label8.Text = "Bottom";
			this.label8.LoadingEnd();
			// 
			// PositionText1EditMultiLine
			// 
			this.PositionText1EditMultiLine.Location = new System.Drawing.Point(96, 8);
			this.PositionText1EditMultiLine.Name = "PositionText1EditMultiLine";
			this.PositionText1EditMultiLine.Size = new System.Drawing.Size(142, 20);
			this.PositionText1EditMultiLine.TabIndex = 0;
			// 
			// PositionText2EditMultiLine
			// 
			this.PositionText2EditMultiLine.Location = new System.Drawing.Point(96, 32);
			this.PositionText2EditMultiLine.Name = "PositionText2EditMultiLine";
			this.PositionText2EditMultiLine.Size = new System.Drawing.Size(142, 20);
			this.PositionText2EditMultiLine.TabIndex = 1;
			// 
			// label13
			// 
			this.label13.LoadingBegin();
			this.label13.FocusControl = this.PositionText2EditMultiLine;
			this.label13.Location = new System.Drawing.Point(20, 33);
			this.label13.Name = "label13";
			this.label13.Size = new System.Drawing.Size(76, 18);
			this.label13.Text = "Position Text 2";
			this.label13.LoadingEnd();
			// 
			// PositionText3EditMultiLine
			// 
			this.PositionText3EditMultiLine.Location = new System.Drawing.Point(96, 56);
			this.PositionText3EditMultiLine.Name = "PositionText3EditMultiLine";
			this.PositionText3EditMultiLine.Size = new System.Drawing.Size(142, 20);
			this.PositionText3EditMultiLine.TabIndex = 2;
			// 
			// label14
			// 
			this.label14.LoadingBegin();
			this.label14.FocusControl = this.PositionText3EditMultiLine;
			this.label14.Location = new System.Drawing.Point(20, 57);
			this.label14.Name = "label14";
			this.label14.Size = new System.Drawing.Size(76, 18);
			this.label14.Text = "Position Text 3";
			this.label14.LoadingEnd();
			// 
			// label15
			// 
			this.label15.LoadingBegin();
			this.label15.FocusControl = this.BackColorPicker;
			this.label15.Location = new System.Drawing.Point(39, 153);
			this.label15.Name = "label15";
			this.label15.Size = new System.Drawing.Size(57, 18);
			this.label15.Text = "Back Color";
			this.label15.LoadingEnd();
			// 
			// BackColorPicker
			// 
			this.BackColorPicker.Color = System.Drawing.Color.Empty;
			this.BackColorPicker.Location = new System.Drawing.Point(96, 152);
			this.BackColorPicker.Name = "BackColorPicker";
			this.BackColorPicker.Size = new System.Drawing.Size(144, 21);
			this.BackColorPicker.TabIndex = 5;
			// 
			// groupBox3
			// 
			this.groupBox3.Controls.Add(this.FontInactiveButton);
			this.groupBox3.Controls.Add(this.FontActiveButton);
			this.groupBox3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.groupBox3.Location = new System.Drawing.Point(248, 0);
			this.groupBox3.Name = "groupBox3";
			this.groupBox3.Size = new System.Drawing.Size(112, 88);
			this.groupBox3.TabIndex = 6;
			this.groupBox3.TabStop = false;
			this.groupBox3.Text = "Font";
			// 
			// FontInactiveButton
			// 
			this.FontInactiveButton.Location = new System.Drawing.Point(16, 56);
			this.FontInactiveButton.Name = "FontInactiveButton";
			this.FontInactiveButton.TabIndex = 1;
			this.FontInactiveButton.Text = "Inactive";
			// 
			// FontActiveButton
			// 
			this.FontActiveButton.Location = new System.Drawing.Point(16, 24);
			this.FontActiveButton.Name = "FontActiveButton";
			this.FontActiveButton.TabIndex = 0;
			this.FontActiveButton.Text = "Active";
			// 
			// groupBox5
			// 
			this.groupBox5.Controls.Add(this.label2);
			this.groupBox5.Controls.Add(this.ForeColorInactivePicker);
			this.groupBox5.Controls.Add(this.label1);
			this.groupBox5.Controls.Add(this.ForeColorActivePicker);
			this.groupBox5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.groupBox5.Location = new System.Drawing.Point(248, 96);
			this.groupBox5.Name = "groupBox5";
			this.groupBox5.Size = new System.Drawing.Size(112, 80);
			this.groupBox5.TabIndex = 7;
			this.groupBox5.TabStop = false;
			this.groupBox5.Text = "Fore Color";
			// 
			// label2
			// 
			this.label2.LoadingBegin();
			this.label2.FocusControl = this.ForeColorInactivePicker;
			this.label2.Location = new System.Drawing.Point(15, 49);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(41, 18);
			this.label2.Text = "Inactive";
			this.label2.LoadingEnd();
			// 
			// ForeColorInactivePicker
			// 
			this.ForeColorInactivePicker.Color = System.Drawing.Color.Empty;
			this.ForeColorInactivePicker.Location = new System.Drawing.Point(56, 48);
			this.ForeColorInactivePicker.Name = "ForeColorInactivePicker";
			this.ForeColorInactivePicker.Size = new System.Drawing.Size(48, 21);
			this.ForeColorInactivePicker.Style = Solvonex.Design.Components.ColorPickerStyle.PanelWithoutCustom;
			this.ForeColorInactivePicker.TabIndex = 1;
			// 
			// label1
			// 
			this.label1.LoadingBegin();
			this.label1.FocusControl = this.ForeColorActivePicker;
			this.label1.Location = new System.Drawing.Point(22, 17);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(34, 18);
			this.label1.Text = "Active";
			this.label1.LoadingEnd();
			// 
			// ForeColorActivePicker
			// 
			this.ForeColorActivePicker.Color = System.Drawing.Color.Empty;
			this.ForeColorActivePicker.Location = new System.Drawing.Point(56, 16);
			this.ForeColorActivePicker.Name = "ForeColorActivePicker";
			this.ForeColorActivePicker.Size = new System.Drawing.Size(48, 21);
			this.ForeColorActivePicker.Style = Solvonex.Design.Components.ColorPickerStyle.PanelWithoutCustom;
			this.ForeColorActivePicker.TabIndex = 0;
			// 
			// label7
			// 
			this.label7.LoadingBegin();
			this.label7.FocusControl = this.PositionText1EditMultiLine;
			this.label7.Location = new System.Drawing.Point(20, 9);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(76, 18);
			this.label7.Text = "Position Text 1";
			this.label7.LoadingEnd();
			// 
			// SwitchPanelPanelEditorPlugIn
			// 
			this.Controls.Add(this.groupBox5);
			this.Controls.Add(this.groupBox3);
			this.Controls.Add(this.label15);
			this.Controls.Add(this.BackColorPicker);
			this.Controls.Add(this.PositionText3EditMultiLine);
			this.Controls.Add(this.label14);
			this.Controls.Add(this.PositionText2EditMultiLine);
			this.Controls.Add(this.label13);
			this.Controls.Add(this.PositionText1EditMultiLine);
			this.Controls.Add(this.label7);
			this.Controls.Add(this.groupBox4);
			this.Controls.Add(this.label5);
			this.Controls.Add(this.PositionCountNumericUpDown);
			this.Controls.Add(this.DrawOutlineCheckBox);
			this.Name = "SwitchPanelPanelEditorPlugIn";
			this.Size = new System.Drawing.Size(528, 192);
			((System.ComponentModel.ISupportInitialize)(this.PositionCountNumericUpDown)).EndInit();
			this.groupBox4.ResumeLayout(false);
			this.groupBox3.ResumeLayout(false);
			this.groupBox5.ResumeLayout(false);
			this.ResumeLayout(false);

		}

		/// <summary>
		/// Download to Designer Value
		/// </summary>
		/// <remarks>
		/// Changes made in the plugin need to be set back to the designer.<br/>
		/// Use the casted value object and apply the changes.
		/// </remarks>
		public override void Download()
		{
			// The as cast gives null when Value is not a SwitchPanelPanel, and the first
			// assignment below then throws NullReferenceException.
			SwitchPanelPanel val = Value as SwitchPanelPanel;

			val.PositionText1 = PositionText1EditMultiLine.Text;
			val.PositionText2 = PositionText2EditMultiLine.Text;
			val.PositionText3 = PositionText3EditMultiLine.Text;
			val.DrawOutline = DrawOutlineCheckBox.Checked;
			// The decimal is whole within the 2 to 3 range, so the cast loses nothing; for example
			// 3m becomes 3.
			val.PositionCount = (int)(PositionCountNumericUpDown.Value);
			// Color.Empty from an untouched picker is written back as is.
			val.BackColor = BackColorPicker.Color;
			val.ForeColorActive = ForeColorActivePicker.Color;
			val.ForeColorInactive = ForeColorInactivePicker.Color;
			val.FontActive = FontActiveButton.Font;
			val.FontInactive = FontInactiveButton.Font;
			// Each margin is copied as a double through the text box's AsDouble property.
			val.MarginTop = MarginTopNumericTextBox.AsDouble;
			val.MarginBottom = MarginBottomNumericTextBox.AsDouble;
			val.MarginSides = MarginSidesNumericTextBox.AsDouble;
			val.MarginRow = MarginRowNumericTextBox.AsDouble;
			val.MarginCol = MarginColNumericTextBox.AsDouble;
		}

		/// <summary>
		/// Upload from Designer Value
		/// </summary>
		/// <remarks>
		/// At this point the Designer has given the Value, this value can be cast to the type of object the plug in is attached to.<br/>
		/// This is where the specific properties that the plugin has can be set when the editor is popped up.
		/// </remarks>
		public override void Upload()
		{
			// The same cast as in Download; a non-SwitchPanelPanel value fails on the first
			// assignment.
			SwitchPanelPanel val = Value as SwitchPanelPanel;

			PositionText1EditMultiLine.Text = val.PositionText1;
			PositionText2EditMultiLine.Text = val.PositionText2;
			PositionText3EditMultiLine.Text = val.PositionText3;
			DrawOutlineCheckBox.Checked = val.DrawOutline;
			// The int widens to decimal, but a PositionCount outside 2 to 3 makes NumericUpDown
			// throw ArgumentOutOfRangeException.
			PositionCountNumericUpDown.Value = val.PositionCount;
			BackColorPicker.Color = val.BackColor;
			ForeColorActivePicker.Color = val.ForeColorActive;
			ForeColorInactivePicker.Color = val.ForeColorInactive;
			FontActiveButton.Font = val.FontActive;
			FontInactiveButton.Font = val.FontInactive;
			// The margins are pushed into the text boxes through AsDouble, matching how Download
			// reads them back.
			MarginTopNumericTextBox.AsDouble = val.MarginTop;
			MarginBottomNumericTextBox.AsDouble = val.MarginBottom;
			MarginSidesNumericTextBox.AsDouble = val.MarginSides;
			MarginRowNumericTextBox.AsDouble = val.MarginRow;
			MarginColNumericTextBox.AsDouble = val.MarginCol;
		}

		/// <summary>
		/// Setup
		/// </summary>
		public void Setup()
		{
		}
	}
}
