/*
 * Edits a DisplayString at design time: Upload copies its AutoSize, Rotation, Font and colors into
 * the controls, and Download writes the controls back into it. The constructor builds the controls
 * and then fills the rotation list, so both must run before Upload. CreatePlugIns adds three
 * nested editors for the value, text layout and border parts, and SetSubPlugInsValue hands each
 * editor its part by position.
 */
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Solvonex.Instrumentation.Standard;
using Solvonex.Types;

namespace Solvonex.Design
{
	[System.ComponentModel.DesignerCategory("Form")]
	[System.ComponentModel.ToolboxItem(false)]
	public class DisplayStringEditorPlugIn : PlugInStandard
	{
		private Solvonex.Special.FocusLabel label6;
		private System.Windows.Forms.ComboBox RotationComboBox;
		private System.Windows.Forms.CheckBox AutoSizeCheckBox;
		private Solvonex.Special.FocusLabel label1;
		private Solvonex.Special.FocusLabel label4;
		private Solvonex.Special.FontButton FontButton;
		private Solvonex.Design.Components.ColorPicker BackColorPicker;
		private Solvonex.Design.Components.ColorPicker ForeColorPicker;
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// The constructor for the DisplayStringPlugIn Class
		/// </summary>
		public DisplayStringEditorPlugIn() : base()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			//
			// Setup parameters
			//
			Setup();
		}

		// <summary>
		// Clean up any resources being used.
		// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}

			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			this.label6 = new Solvonex.Special.FocusLabel();
			this.RotationComboBox = new System.Windows.Forms.ComboBox();
			this.FontButton = new Solvonex.Special.FontButton();
			this.AutoSizeCheckBox = new System.Windows.Forms.CheckBox();
			this.label1 = new Solvonex.Special.FocusLabel();
			this.BackColorPicker = new Solvonex.Design.Components.ColorPicker();
			this.label4 = new Solvonex.Special.FocusLabel();
			this.ForeColorPicker = new Solvonex.Design.Components.ColorPicker();
			this.SuspendLayout();
			// 
			// label6
			// 
			this.label6.LoadingBegin();
			this.label6.FocusControl = this.RotationComboBox;
			this.label6.Location = new System.Drawing.Point(259, 88);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(45, 18);
			this.label6.Text = "Rotation";
			this.label6.LoadingEnd();
			// 
			// RotationComboBox
			// 
			this.RotationComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.RotationComboBox.ItemHeight = 13;
			this.RotationComboBox.Location = new System.Drawing.Point(304, 88);
			this.RotationComboBox.Name = "RotationComboBox";
			this.RotationComboBox.Size = new System.Drawing.Size(121, 21);
			this.RotationComboBox.TabIndex = 4;
			// 
			// FontButton
			// 
			this.FontButton.Location = new System.Drawing.Point(304, 40);
			this.FontButton.Name = "FontButton";
			this.FontButton.TabIndex = 3;
			this.FontButton.Text = "Font";
			// 
			// AutoSizeCheckBox
			// 
			this.AutoSizeCheckBox.Location = new System.Drawing.Point(72, 8);
			this.AutoSizeCheckBox.Name = "AutoSizeCheckBox";
			this.AutoSizeCheckBox.TabIndex = 0;
			this.AutoSizeCheckBox.Text = "Auto Size";
			// 
			// label1
			// 
			this.label1.LoadingBegin();
			this.label1.FocusControl = this.BackColorPicker;
			this.label1.Location = new System.Drawing.Point(13, 88);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(59, 21);
			this.label1.Text = "Back Color";
			this.label1.LoadingEnd();
			// 
			// BackColorPicker
			// 
			this.BackColorPicker.Color = System.Drawing.Color.Empty;
			this.BackColorPicker.Location = new System.Drawing.Point(72, 88);
			this.BackColorPicker.Name = "BackColorPicker";
			this.BackColorPicker.TabIndex = 2;
			// 
			// label4
			// 
			this.label4.LoadingBegin();
			this.label4.FocusControl = this.ForeColorPicker;
			this.label4.Location = new System.Drawing.Point(15, 64);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(57, 21);
			this.label4.Text = "Fore Color";
			this.label4.LoadingEnd();
			// 
			// ForeColorPicker
			// 
			this.ForeColorPicker.Color = System.Drawing.Color.Empty;
			this.ForeColorPicker.Location = new System.Drawing.Point(72, 64);
			this.ForeColorPicker.Name = "ForeColorPicker";
			this.ForeColorPicker.TabIndex = 1;
			// 
			// DisplayStringEditorPlugIn
			// 
			this.Controls.Add(this.label1);
			this.Controls.Add(this.BackColorPicker);
			this.Controls.Add(this.label4);
			this.Controls.Add(this.ForeColorPicker);
			this.Controls.Add(this.AutoSizeCheckBox);
			this.Controls.Add(this.FontButton);
			this.Controls.Add(this.RotationComboBox);
			this.Controls.Add(this.label6);
			this.Name = "DisplayStringEditorPlugIn";
			this.Size = new System.Drawing.Size(432, 120);
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// The Upload routine for the DisplayStringPlugIn Class
		/// </summary>
		public override void Upload()
		{
			// Value must hold a DisplayString; any other object gives null here and the reads
			// below fail.
			DisplayString ds = Value as DisplayString;

			AutoSizeCheckBox.Checked = ds.AutoSize;
			// The rotation's integer value is used as the list index, so the items must follow
			// RotationQuad order from zero; for example, value 2 selects the third item.
			RotationComboBox.SelectedIndex = (int)ds.Rotation;
			FontButton.Font = ds.Font;
			
			ForeColorPicker.Color = ds.ForeColor;
			BackColorPicker.Color = ds.BackColor;
		}

		/// <summary>
		/// The Download routine for the DisplayStringPlugIn Class
		/// </summary>
		public override void Download()
		{
			DisplayString ds = Value as DisplayString;

			ds.AutoSize = AutoSizeCheckBox.Checked;
			// Reverses the cast in Upload, turning the selected position back into a RotationQuad.
			ds.Rotation = (RotationQuad)RotationComboBox.SelectedIndex;
			ds.Font = FontButton.Font;

			ds.ForeColor = ForeColorPicker.Color;
			ds.BackColor = BackColorPicker.Color;
		}


		/// <summary>
		/// Fills the rotation combo box with the enumerated rotation values
		/// </summary>
		public void Setup()
		{
			LoadEnums(typeof(RotationQuad), RotationComboBox);
		}

		public override void CreatePlugIns()
		{
			base.CreatePlugIns ();

			PlugIns.Add( new ValueStringEditorPlugIn() );
			PlugIns[PlugIns.Count-1].TabName = "Value";

			PlugIns.Add( new TextLayoutEditorPlugIn() );
			PlugIns[PlugIns.Count-1].TabName = "Text Layout";

			PlugIns.Add( new BorderControlEditorPlugIn() );
			PlugIns[PlugIns.Count-1].TabName = "Border";
		}

		public override void SetSubPlugInsValue()
		{
			// Positions 0, 1 and 2 follow the order in which CreatePlugIns adds the Value, Text
			// Layout and Border editors; reordering only one side sends a part to the wrong tab.
			PlugIns[0].Value = (Value as DisplayString).Value;
			PlugIns[1].Value = (Value as DisplayString).TextLayout;
			PlugIns[2].Value = (Value as DisplayString).Border;
		}
	}
}
