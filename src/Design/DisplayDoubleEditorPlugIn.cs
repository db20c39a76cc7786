/*
 * A property-editor page for DisplayDouble with auto size, rotation, font, fore colour and back
 * colour, plus four child pages for value, text formatting, text layout and border. Upload fills
 * the widgets from the edited control held in Value, and Download writes them back to it.
 * CreatePlugIns builds the child pages, and SetSubPlugInsValue hands each page the matching
 * sub-object of the same control.
 */
using System.Windows.Forms;
using System.ComponentModel;

namespace Solvonex.Design {
	/// <summary>
	/// Editor plug-in for the DisplayDouble control.
	/// </summary>
	[
	ToolboxItem(false),
	DesignerCategory("Form")
	]
	public class DisplayDoubleEditorPlugIn : PlugInStandard {

		#region Contained Objects
        private Solvonex.Special.FocusLabel label6;
        private System.Windows.Forms.ComboBox RotationComboBox;
        private System.Windows.Forms.CheckBox AutoSizeCheckBox;
        private Solvonex.Special.FocusLabel label1;
        private Solvonex.Special.FocusLabel label4;
        private Solvonex.Special.FontButton FontButton;
        private Solvonex.Design.Components.ColorPicker BackColorPicker;
        private Solvonex.Design.Components.ColorPicker ForeColorPicker;
        #endregion
		private System.ComponentModel.Container components = null;
		

		/// <summary>
		/// InitializeComponent must run first, because Setup fills the RotationComboBox that it
		/// creates.
		/// </summary>
		public DisplayDoubleEditorPlugIn(){

			//
			// The InitializeComponent() call is required for Windows Forms designer support.
			//
			InitializeComponent();
			Setup();


		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing){

            // The components container is released only on an explicit dispose; the base class is
            // called either way.
            if (disposing){
				if (components != null) {
					components.Dispose();
				}
			}

			base.Dispose(disposing);

		}



		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() {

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
            this.FontButton.Location = new System.Drawing.Point(304, 56);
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
            this.label1.Location = new System.Drawing.Point(15, 89);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(57, 18);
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
            this.label4.Location = new System.Drawing.Point(17, 65);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(55, 18);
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
            // DisplayDoubleEditorPlugIn
            // 
            this.Controls.Add(this.label1);
            this.Controls.Add(this.BackColorPicker);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.ForeColorPicker);
            this.Controls.Add(this.AutoSizeCheckBox);
            this.Controls.Add(this.FontButton);
            this.Controls.Add(this.RotationComboBox);
            this.Controls.Add(this.label6);
            this.Name = "DisplayDoubleEditorPlugIn";
            this.Size = new System.Drawing.Size(432, 120);
            this.ResumeLayout(false);

		}
		#endregion





		public override void Upload(){

			Solvonex.Instrumentation.Standard.DisplayDouble myDisplay=this.Value as Solvonex.Instrumentation.Standard.DisplayDouble;

			AutoSizeCheckBox.Checked=myDisplay.AutoSize;
			// Casting Rotation to an index requires each item's position in the list Setup loads
			// to equal its RotationQuad number. Download casts back the same way, so SelectedIndex
			// 1 becomes the enum value 1.
			RotationComboBox.SelectedIndex=(int)myDisplay.Rotation;
			FontButton.Font=myDisplay.Font;
			ForeColorPicker.Color=myDisplay.ForeColor;
			BackColorPicker.Color=myDisplay.BackColor;

		}
		
		
		public override void Download(){

			Solvonex.Instrumentation.Standard.DisplayDouble myDisplay=this.Value as Solvonex.Instrumentation.Standard.DisplayDouble;

			myDisplay.AutoSize=AutoSizeCheckBox.Checked;
			myDisplay.Rotation=(Solvonex.Types.RotationQuad)RotationComboBox.SelectedIndex;
			myDisplay.Font=FontButton.Font;
			myDisplay.ForeColor=ForeColorPicker.Color;
			myDisplay.BackColor=BackColorPicker.Color;

		}
		


		public void Setup(){

			//--> METHOD: Note that we pass in a single ComboBox to LoadEnums so that we are only
			//            worrying about filling up a single ComboBox with a list of declared enums
			LoadEnums(typeof(Solvonex.Types.RotationQuad), this.RotationComboBox);

		}



		/// <summary>
		/// The four child pages are appended in a fixed order, and SetSubPlugInsValue depends on
		/// that order.
		/// </summary>
		public override void CreatePlugIns(){
			
			base.CreatePlugIns ();

			PlugIns.Add(new ValueDoubleEditorPlugIn());
			PlugIns[PlugIns.Count-1].TabName="Value";

			PlugIns.Add(new TextFormatDoubleAllEditorPlugIn());
			PlugIns[PlugIns.Count-1].TabName="Text Formatting";

			PlugIns.Add(new TextLayoutEditorPlugIn());
			PlugIns[PlugIns.Count-1].TabName="Text Layout";

			PlugIns.Add(new BorderControlEditorPlugIn());
			PlugIns[PlugIns.Count-1].TabName="Border";

		}


		/// <summary>
		/// Indexes 0 to 3 assume the value, text formatting, text layout and border pages sit at
		/// the start of PlugIns in that order.
		/// </summary>
		public override void SetSubPlugInsValue(){

			PlugIns[0].Value=(this.Value as Solvonex.Instrumentation.Standard.DisplayDouble).Value;
			PlugIns[1].Value=(this.Value as Solvonex.Instrumentation.Standard.DisplayDouble).TextFormatting;
			PlugIns[2].Value=(this.Value as Solvonex.Instrumentation.Standard.DisplayDouble).TextLayout;
			PlugIns[3].Value=(this.Value as Solvonex.Instrumentation.Standard.DisplayDouble).Border;

		}


	}
}
