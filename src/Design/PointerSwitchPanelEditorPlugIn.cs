/*
 * Provides the designer editing panel for a PointerSwitchPanel. PointerSwitchPanelUITypeEditor
 * creates the panel. Upload copies the object's back color, margin, and edge and handle widths and
 * colors into the controls, and Download writes the edited values back.
 */
using Solvonex.Classes;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;
using System.Windows.Forms;
using Solvonex.Design;


namespace Solvonex.Design
{
	[DesignerCategory("Form")]
	[ToolboxItem(false)]
	public class PointerSwitchPanelEditorPlugIn : PlugInStandard
	{
		public PointerSwitchPanelEditorPlugIn()
			: base()
		{
			//Required for Windows Form Designer support
			InitializeComponent();
			this.Setup();
		}

		//UserControl overrides dispose to clean up the component list.
		protected override void Dispose(bool disposing)
		{
			// The component container is released only on an explicit dispose, and the base call
			// then disposes the child controls.
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		//Required by the Windows Form Designer
		private System.ComponentModel.Container components = null;

		//NOTE: The following procedure is required by the Windows Form Designer
		//It can be modified using the Windows Form Designer.  
		//Do not modify it using the code editor.
		private void InitializeComponent()
		{
			this.groupBox3 = new System.Windows.Forms.GroupBox();
			this.label7 = new Solvonex.Special.FocusLabel();
			this.EdgeColorPicker = new Solvonex.Design.Components.ColorPicker();
			this.label1 = new Solvonex.Special.FocusLabel();
			this.EdgeWidthNumericUpDown = new System.Windows.Forms.NumericUpDown();
			this.MarginNumericUpDown = new System.Windows.Forms.NumericUpDown();
			this.label5 = new Solvonex.Special.FocusLabel();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.label4 = new Solvonex.Special.FocusLabel();
			this.HandleColorPicker = new Solvonex.Design.Components.ColorPicker();
			this.HandleWidthNumericUpDown = new System.Windows.Forms.NumericUpDown();
			this.label2 = new Solvonex.Special.FocusLabel();
			this.label6 = new Solvonex.Special.FocusLabel();
			this.BackColorPicker = new Solvonex.Design.Components.ColorPicker();
			this.groupBox3.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.EdgeWidthNumericUpDown)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.MarginNumericUpDown)).BeginInit();
			this.groupBox1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.HandleWidthNumericUpDown)).BeginInit();
			this.SuspendLayout();
			// 
			// groupBox3
			// 
			this.groupBox3.Controls.Add(this.label7);
			this.groupBox3.Controls.Add(this.EdgeColorPicker);
			this.groupBox3.Controls.Add(this.label1);
			this.groupBox3.Controls.Add(this.EdgeWidthNumericUpDown);
			this.groupBox3.Location = new System.Drawing.Point(248, 8);
			this.groupBox3.Name = "groupBox3";
			this.groupBox3.Size = new System.Drawing.Size(200, 80);
			this.groupBox3.TabIndex = 2;
			this.groupBox3.TabStop = false;
			this.groupBox3.Text = "Edge";
			// 
			// label7
			// 
			this.label7.LoadingBegin();
			this.label7.FocusControl = this.EdgeColorPicker;
			this.label7.Location = new System.Drawing.Point(18, 49);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(30, 18);
			this.label7.Text = "Color";
			this.label7.LoadingEnd();
			// 
			// EdgeColorPicker
			// 
			this.EdgeColorPicker.Color = System.Drawing.Color.Empty;
			this.EdgeColorPicker.Location = new System.Drawing.Point(48, 48);
			this.EdgeColorPicker.Name = "EdgeColorPicker";
			this.EdgeColorPicker.Size = new System.Drawing.Size(144, 21);
			this.EdgeColorPicker.TabIndex = 1;
			// 
			// label1
			// 
			this.label1.LoadingBegin();
			this.label1.FocusControl = this.EdgeWidthNumericUpDown;
			this.label1.Location = new System.Drawing.Point(16, 23);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(32, 18);
			this.label1.Text = "Width";
			this.label1.LoadingEnd();
			// 
			// EdgeWidthNumericUpDown
			// 
			this.EdgeWidthNumericUpDown.Location = new System.Drawing.Point(48, 24);
			this.EdgeWidthNumericUpDown.Maximum = new decimal(new int[] {
            0,
            0,
            -2147483648,
            0});
			this.EdgeWidthNumericUpDown.Name = "EdgeWidthNumericUpDown";
			this.EdgeWidthNumericUpDown.Size = new System.Drawing.Size(48, 20);
			this.EdgeWidthNumericUpDown.TabIndex = 0;
			this.EdgeWidthNumericUpDown.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// MarginNumericUpDown
			// 
			this.MarginNumericUpDown.Location = new System.Drawing.Point(64, 16);
			this.MarginNumericUpDown.Maximum = new decimal(new int[] {
            0,
            0,
            -2147483648,
            0});
			this.MarginNumericUpDown.Name = "MarginNumericUpDown";
			this.MarginNumericUpDown.Size = new System.Drawing.Size(48, 20);
			this.MarginNumericUpDown.TabIndex = 0;
			this.MarginNumericUpDown.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// label5
			// 
			this.label5.LoadingBegin();
			this.label5.FocusControl = this.MarginNumericUpDown;
			this.label5.Location = new System.Drawing.Point(27, 15);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(37, 18);
			this.label5.Text = "Margin";
			this.label5.LoadingEnd();
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.label4);
			this.groupBox1.Controls.Add(this.HandleColorPicker);
			this.groupBox1.Controls.Add(this.HandleWidthNumericUpDown);
			this.groupBox1.Controls.Add(this.label2);
			this.groupBox1.Location = new System.Drawing.Point(248, 96);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(200, 80);
			this.groupBox1.TabIndex = 3;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Handle";
			// 
			// label4
			// 
			this.label4.LoadingBegin();
			this.label4.FocusControl = this.HandleColorPicker;
			this.label4.Location = new System.Drawing.Point(18, 49);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(30, 18);
			this.label4.Text = "Color";
			this.label4.LoadingEnd();
			// 
			// HandleColorPicker
			// 
			this.HandleColorPicker.Color = System.Drawing.Color.Empty;
			this.HandleColorPicker.Location = new System.Drawing.Point(48, 48);
			this.HandleColorPicker.Name = "HandleColorPicker";
			this.HandleColorPicker.Size = new System.Drawing.Size(144, 21);
			this.HandleColorPicker.TabIndex = 1;
			// 
			// HandleWidthNumericUpDown
			// 
			this.HandleWidthNumericUpDown.Location = new System.Drawing.Point(48, 24);
			this.HandleWidthNumericUpDown.Maximum = new decimal(new int[] {
            0,
            0,
            -2147483648,
            0});
			this.HandleWidthNumericUpDown.Name = "HandleWidthNumericUpDown";
			this.HandleWidthNumericUpDown.Size = new System.Drawing.Size(48, 20);
			this.HandleWidthNumericUpDown.TabIndex = 0;
			this.HandleWidthNumericUpDown.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// label2
			// 
			this.label2.LoadingBegin();
			this.label2.FocusControl = this.HandleWidthNumericUpDown;
			this.label2.Location = new System.Drawing.Point(16, 23);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(32, 18);
			this.label2.Text = "Width";
			this.label2.LoadingEnd();
			// 
			// label6
			// 
			this.label6.LoadingBegin();
			this.label6.FocusControl = this.BackColorPicker;
			this.label6.Location = new System.Drawing.Point(7, 153);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(57, 18);
			this.label6.Text = "Back Color";
			this.label6.LoadingEnd();
			// 
			// BackColorPicker
			// 
			this.BackColorPicker.Color = System.Drawing.Color.Empty;
			this.BackColorPicker.Location = new System.Drawing.Point(64, 152);
			this.BackColorPicker.Name = "BackColorPicker";
			this.BackColorPicker.Size = new System.Drawing.Size(144, 21);
			this.BackColorPicker.TabIndex = 1;
			// 
			// PointerSwitchPanelEditorPlugIn
			// 
			this.Controls.Add(this.label6);
			this.Controls.Add(this.BackColorPicker);
			this.Controls.Add(this.groupBox1);
			this.Controls.Add(this.MarginNumericUpDown);
			this.Controls.Add(this.label5);
			this.Controls.Add(this.groupBox3);
			this.Location = new System.Drawing.Point(10, 20);
			this.Name = "PointerSwitchPanelEditorPlugIn";
			this.Size = new System.Drawing.Size(472, 192);
			this.groupBox3.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.EdgeWidthNumericUpDown)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.MarginNumericUpDown)).EndInit();
			this.groupBox1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.HandleWidthNumericUpDown)).EndInit();
			this.ResumeLayout(false);

		}

		private System.Windows.Forms.GroupBox groupBox3;
		private Solvonex.Special.FocusLabel label1;
		private Solvonex.Special.FocusLabel label5;
		private System.Windows.Forms.NumericUpDown MarginNumericUpDown;
		private System.Windows.Forms.NumericUpDown EdgeWidthNumericUpDown;
		private Solvonex.Special.FocusLabel label7;
		private System.Windows.Forms.GroupBox groupBox1;
		private Solvonex.Special.FocusLabel label2;
		private Solvonex.Special.FocusLabel label4;
		private System.Windows.Forms.NumericUpDown HandleWidthNumericUpDown;
		private Solvonex.Design.Components.ColorPicker HandleColorPicker;
		private Solvonex.Special.FocusLabel label6;
		private Solvonex.Design.Components.ColorPicker BackColorPicker;
		private Solvonex.Design.Components.ColorPicker EdgeColorPicker;

		/// <summary>
		/// Value must hold a PointerSwitchPanel, and each width and margin must lie within its
		/// spinner's Minimum and Maximum, because NumericUpDown.Value rejects values outside that
		/// range.
		/// </summary>
		public override void Upload()
		{
			PointerSwitchPanel pointer = Value as PointerSwitchPanel;

			BackColorPicker.Color = pointer.BackColor;
			MarginNumericUpDown.Value = pointer.Margin;
			EdgeWidthNumericUpDown.Value = pointer.EdgeWidth;
			HandleWidthNumericUpDown.Value = pointer.HandleWidth;
			EdgeColorPicker.Color = pointer.EdgeColor;
			HandleColorPicker.Color = pointer.HandleColor;
		}

		/// <summary>
		/// Spinner values are decimals and are cast to int, dropping any fraction, before being
		/// handed to the pointer's setters.
		/// </summary>
		public override void Download()
		{
			PointerSwitchPanel pointer = Value as PointerSwitchPanel;

			pointer.BackColor = BackColorPicker.Color;
			pointer.Margin = (int)MarginNumericUpDown.Value;
			pointer.EdgeWidth = (int)EdgeWidthNumericUpDown.Value;
			pointer.HandleWidth = (int)HandleWidthNumericUpDown.Value;
			pointer.EdgeColor = EdgeColorPicker.Color;
			pointer.HandleColor = HandleColorPicker.Color;
		}

        public void Setup()
        {

        }
	}

	/// <summary>
	/// Supplies UITypeEditorBase with the panel to show and the dialog title for editing a
	/// PointerSwitchPanel.
	/// </summary>
	public class PointerSwitchPanelUITypeEditor : UITypeEditorBase
	{
		protected override PlugInStandard CreatePlugIn()
		{
			return new PointerSwitchPanelEditorPlugIn();
		}

		protected override string Title
		{
			get
			{
				return "Switch Editor";
			}
		}
	}
}
