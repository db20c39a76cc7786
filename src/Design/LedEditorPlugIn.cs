/*
 * Provides the tabbed property editor for a Led control. LedEditorPlugIn lays out widgets for
 * auto-size, font, fore and back color and rotation. Upload copies those properties from the
 * edited Led into the widgets, and Download writes them back. It also registers three sub-plug-in
 * tabs, which SetSubPlugInsValue fills from the Led's Value, Indicator and Border. LedUITypeEditor
 * gives its base editor a new plug-in and a window title, and every method here expects Value to
 * hold a Led.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;
using Solvonex.Classes;
using Solvonex.Types;
using Solvonex.Instrumentation.Standard;
using Solvonex.Special;

namespace Solvonex.Design
{
	/// <summary>
	/// Summary description for LedEditorPlugIn.
	/// </summary>
	[ToolboxItem(false)]
	[DesignerCategory("Form")]
	public class LedEditorPlugIn : PlugInStandard
	{
		private System.Windows.Forms.CheckBox AutoSizeCheckBox;
		private Solvonex.Special.FocusLabel label6;
		private System.Windows.Forms.ComboBox RotationComboBox;
		private Solvonex.Special.FocusLabel label2;
        private Solvonex.Special.FocusLabel label1;
        private Solvonex.Special.FontButton FontButton;
        private Solvonex.Design.Components.ColorPicker ForeColorPicker;
        private Solvonex.Design.Components.ColorPicker BackColorPicker;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
	
		/// <summary>
		/// Constructor
		/// </summary>
		public LedEditorPlugIn()
		{
			// Required for Windows Form Designer support
			InitializeComponent();
			// Runs after InitializeComponent because it fills RotationComboBox, which must already
			// exist; Upload later needs those items to accept a SelectedIndex.
			Setup();
		}
	
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing && components != null )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}
	
		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
		    this.FontButton = new Solvonex.Special.FontButton();
            this.AutoSizeCheckBox = new System.Windows.Forms.CheckBox();
            this.label6 = new Solvonex.Special.FocusLabel();
            this.RotationComboBox = new System.Windows.Forms.ComboBox();
            this.ForeColorPicker = new Solvonex.Design.Components.ColorPicker();
            this.label2 = new Solvonex.Special.FocusLabel();
            this.BackColorPicker = new Solvonex.Design.Components.ColorPicker();
            this.label1 = new Solvonex.Special.FocusLabel();
            this.SuspendLayout();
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
            this.AutoSizeCheckBox.Location = new System.Drawing.Point(72, 0);
            this.AutoSizeCheckBox.Name = "AutoSizeCheckBox";
            this.AutoSizeCheckBox.TabIndex = 0;
            this.AutoSizeCheckBox.Text = "Auto Size";
            // 
            // label6
            // 
            this.label6.LoadingBegin();
            this.label6.AutoSize = false;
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
            // ForeColorPicker
            // 
            this.ForeColorPicker.Color = System.Drawing.Color.Empty;
            this.ForeColorPicker.Location = new System.Drawing.Point(72, 64);
            this.ForeColorPicker.Name = "ForeColorPicker";
            this.ForeColorPicker.TabIndex = 1;
            // 
            // label2
            // 
            this.label2.LoadingBegin();
            this.label2.FocusControl = this.ForeColorPicker;
            this.label2.Location = new System.Drawing.Point(15, 64);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(57, 21);
            this.label2.Text = "Fore Color";
            this.label2.LoadingEnd();
            // 
            // BackColorPicker
            // 
            this.BackColorPicker.Color = System.Drawing.Color.Empty;
            this.BackColorPicker.Location = new System.Drawing.Point(72, 88);
            this.BackColorPicker.Name = "BackColorPicker";
            this.BackColorPicker.TabIndex = 2;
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
            // LedEditorPlugIn
            // 
            this.Controls.Add(this.ForeColorPicker);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.BackColorPicker);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.RotationComboBox);
            this.Controls.Add(this.AutoSizeCheckBox);
            this.Controls.Add(this.FontButton);
            this.Name = "LedEditorPlugIn";
            this.Size = new System.Drawing.Size(432, 120);
            this.ResumeLayout(false);
        }
		#endregion

		/// <summary>
		/// Update Edtor Controls from Control
		/// </summary>
		public override void Upload()
		{
			Led led;
			led = Value as Led;

			AutoSizeCheckBox.Checked = led.AutoSize;
			FontButton.Font = led.Font;
			BackColorPicker.Color = led.BackColor;
			ForeColorPicker.Color = led.ForeColor;
			// The items come from LoadEnums in Setup, and the index is used directly as the
			// integer value of RotationQuad, so this line and Download rely on the items being
			// listed in value order starting at zero.
			RotationComboBox.SelectedIndex = (Int32) led.Rotation;
		}
		
		/// <summary>
		/// Update Control from Edtor Controls
		/// </summary>
		public override void Download()
		{
			Led led;
			led = Value as Led;

			led.AutoSize = AutoSizeCheckBox.Checked;
			led.Font = FontButton.Font;
			led.BackColor = BackColorPicker.Color;
			led.ForeColor = ForeColorPicker.Color;
			// Reverses the cast in Upload: selected index 1 becomes the RotationQuad member whose
			// value is 1.
			led.Rotation = (RotationQuad) RotationComboBox.SelectedIndex;
		}

		/// <summary>
		/// Setup Edtor Controls
		/// </summary>
		public void Setup()
		{
			LoadEnums(typeof(RotationQuad), RotationComboBox);
		}

		/// <summary>
		/// Create and Store PlugIn Panels (one per tab/one tab per sub-property)
		/// </summary>
		public override void CreatePlugIns()
		{
			// Add Base Property Plugins
			base.CreatePlugIns();

			// SetSubPlugInsValue addresses these tabs by position 0, 1 and 2, so adding, removing
			// or reordering an Add call here must be matched there.
			PlugIns.Add(new ValueBooleanEditorPlugIn());
			PlugIns[PlugIns.Count - 1].TabName = "Value";

			PlugIns.Add(new IndicatorLedEditorPlugIn());
			PlugIns[PlugIns.Count - 1].TabName = "Indicator";

			PlugIns.Add(new BorderControlEditorPlugIn());
			PlugIns[PlugIns.Count - 1].TabName = "Border";
		}

		/// <summary>
		/// Set Sub-Plugin Page Values
		/// </summary>
		public override void SetSubPlugInsValue()
		{
			// Each tab edits the Led's own sub-object rather than a copy made here.
			PlugIns[0].Value = (Value as Led).Value;
			PlugIns[1].Value = (Value as Led).Indicator;
			PlugIns[2].Value = (Value as Led).Border;
		}
	}

	/// <summary>
	/// Summary description for LedUITypeEditor.
	/// </summary>
	public class LedUITypeEditor : UITypeEditorBase
	{
		/// <summary>
		/// Create Editor PlugIn
		/// </summary>
		/// <returns></returns>
		protected override PlugInStandard CreatePlugIn()
		{
			// Each call builds a new plug-in, whose constructor lays out the widgets and loads the
			// rotation choices.
			return new LedEditorPlugIn();
		}
		protected override string Title
		{
			get
			{
				return "Led Editor";
			}
		}
	}
}
